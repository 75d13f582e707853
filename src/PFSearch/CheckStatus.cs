namespace PFSearch
{
    /// <summary>
    /// Where a document stands in the check.
    /// </summary>
    public enum CheckStatus
    {
        NOTCHECKED,
        INPROGRESS,
        CHECKED
    }
}
