using System;
using System.Collections.Generic;
using System.Linq;

namespace PFSearch
{
    /// <summary>
    /// Cuts a text into shingles and lists into parts for the lookup.
    /// </summary>
    public static class TextUtils
    {
        /// <summary>
        /// The words of the text in shingles of length words joined by one space. A fast check
        /// takes consecutive shingles that do not overlap; a thorough one takes one starting at
        /// every word. Only whole shingles are taken.
        /// </summary>
        public static List<Shingle> GetShinglesByCriteria(bool isFast, int length, string text)
        {
            string[] words = (text ?? string.Empty).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            var shingles = new List<Shingle>();
            for (int i = 0; i + length <= words.Length; i += isFast ? length : 1)
            {
                shingles.Add(new Shingle(string.Join(" ", words, i, length)));
            }
            return shingles;
        }

        /// <summary>
        /// Each shingle once, in the order of its first place.
        /// </summary>
        public static List<Shingle> GetShinglesForDataLoad(List<Shingle> shingles)
        {
            var seen = new HashSet<string>();
            return shingles.Where(s => seen.Add(s.text)).ToList();
        }

        /// <summary>
        /// The list in consecutive parts of size items; the last part holds the rest.
        /// </summary>
        public static List<List<T>> SplitList<T>(List<T> list, int size)
        {
            var parts = new List<List<T>>();
            for (int i = 0; i < list.Count; i += size)
            {
                parts.Add(list.GetRange(i, Math.Min(size, list.Count - i)));
            }
            return parts;
        }
    }
}
