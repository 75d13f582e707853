using System.Collections.Generic;
using System.IO;

namespace PFSearch
{
    /// <summary>
    /// A loaded document (a file, a web page or the clipboard's text) with its check results.
    /// </summary>
    public sealed class Document
    {
        public string Text { get; set; }
        public string Rtf { get; set; }
        public string FilePath { get; set; }
        public string FileExtension { get; set; }
        public CheckStatus CurrentStatus { get; set; }
        public int CheckProgress { get; set; }
        public decimal PlagiarismPercentage { get; set; }
        public List<PlagiarismSearchResultData> SearchResult { get; set; }

        /// <summary>
        /// The last part of FilePath without FileExtension.
        /// </summary>
        public string FileName
        {
            get
            {
                string name = Path.GetFileName(FilePath) ?? string.Empty;
                string extension = FileExtension ?? string.Empty;
                return name.EndsWith(extension) ? name.Substring(0, name.Length - extension.Length) : name;
            }
        }
    }
}
