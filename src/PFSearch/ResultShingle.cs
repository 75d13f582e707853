namespace PFSearch
{
    /// <summary>
    /// A shingle as the index answered it: word is the shingle without spaces where a page holds
    /// it, else empty; src and enginename name that page.
    /// </summary>
    public sealed class ResultShingle
    {
        public string text;
        public string word;
        public string src;
        public string enginename;
    }
}
