using System.Collections.Generic;

namespace PFSearch
{
    /// <summary>
    /// What a check searches: the engines whose pages count, the addresses left out, and how the
    /// text is cut into shingles.
    /// </summary>
    public sealed class CheckCriteria
    {
        public bool IsUsingAsk { get; set; }
        public bool IsUsingGoogle { get; set; }
        public bool IsUsingYahoo { get; set; }
        public bool IsUsingBing { get; set; }
        public bool IsUsingGoogleBooks { get; set; }
        public bool IsUsingGoogleScholar { get; set; }
        public bool IsUsingWikipedia { get; set; }
        public List<string> RestrictedUrls { get; set; }
        public bool IsFastCheck { get; set; }
        public int ShingleLength { get; set; }

        /// <summary>
        /// The index's engine names that the flags turn on.
        /// </summary>
        public List<string> GetEngineNames()
        {
            var names = new List<string>();
            if (IsUsingAsk) names.Add("Ask");
            if (IsUsingBing) names.Add("Bing");
            if (IsUsingGoogle) names.Add("Google");
            if (IsUsingGoogleBooks) names.Add("GoogleBooks");
            if (IsUsingGoogleScholar) names.Add("GoogleScholar");
            if (IsUsingWikipedia) names.Add("Wikipedia");
            if (IsUsingYahoo) names.Add("Yahoo");
            return names;
        }
    }
}
