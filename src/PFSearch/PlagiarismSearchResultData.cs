using System.Collections.Generic;
using System.Drawing;

namespace PFSearch
{
    /// <summary>
    /// One source of a document: a page of the index and the shingles of the document it holds.
    /// </summary>
    public sealed class PlagiarismSearchResultData
    {
        private static readonly Color[] Palette =
        {
            Color.SteelBlue, Color.IndianRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple,
            Color.DarkOrange, Color.Teal, Color.HotPink, Color.OliveDrab, Color.SlateGray
        };

        private static int sourceCount;

        public PlagiarismSearchResultData(string src, string shingle, string enginename, CheckCriteria criteria)
        {
            SearchUrl = src;
            SearchEngineName = enginename;
            Shingles = new List<string> { shingle };
            // The Google engines count under Google; every other engine of the index under Pfsearch.
            Source = enginename.StartsWith("Google") ? Sources.Google : Sources.Pfsearch;
            // Each new source takes the next colour, so the sources of a report differ.
            SelectionColor = Palette[sourceCount++ % Palette.Length];
        }

        public string SearchUrl { get; private set; }
        public string SearchEngineName { get; private set; }
        public List<string> Shingles { get; private set; }
        public decimal Percentage { get; set; }
        public Sources Source { get; private set; }
        public Color SelectionColor { get; private set; }

        public string Url
        {
            get { return SearchUrl; }
        }
    }
}
