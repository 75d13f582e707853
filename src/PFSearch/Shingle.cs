namespace PFSearch
{
    /// <summary>
    /// A run of consecutive words of a document, joined by one space.
    /// </summary>
    public sealed class Shingle
    {
        public string text;

        public Shingle(string text)
        {
            this.text = text;
        }
    }
}
