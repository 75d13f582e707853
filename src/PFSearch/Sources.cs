namespace PFSearch
{
    /// <summary>
    /// Where a search result was found: a Google engine, another engine of the index, or a
    /// document.
    /// </summary>
    public enum Sources
    {
        Google,
        Pfsearch,
        Word
    }
}
