using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;
using Settings = PlagiarismFinder.Properties.Settings;

namespace PFSearch
{
    /// <summary>
    /// Looks shingles up in the index of known pages (src/schema.sql) over its own connection.
    /// </summary>
    public sealed class ResultShingleDbLookup
    {
        // Words are compared with case and punctuation aside: every run of other characters than
        // letters and digits counts as one space, on both sides.
        private const string LookupSql =
            "SELECT src, enginename FROM pages " +
            "WHERE enginename = ANY(@engines) AND NOT (src = ANY(@restricted)) " +
            "AND strpos(' ' || regexp_replace(lower(content), '[^[:alnum:]]+', ' ', 'g') || ' ', @words) > 0 " +
            "ORDER BY src LIMIT 1";

        /// <summary>
        /// One result per shingle: the first page (by address) of an enabled engine, not left out
        /// by the criteria, whose text holds the shingle's words in order.
        /// </summary>
        public List<ResultShingle> PerformLookup(List<Shingle> shingles, CheckCriteria criteria)
        {
            var results = new List<ResultShingle>();
            using (var connection = new NpgsqlConnection(Settings.Default.IndexConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(LookupSql, connection))
                {
                    command.Parameters.AddWithValue("engines", criteria.GetEngineNames().ToArray());
                    command.Parameters.AddWithValue("restricted", (criteria.RestrictedUrls ?? new List<string>()).ToArray());
                    var words = command.Parameters.AddWithValue("words", string.Empty);
                    foreach (var shingle in shingles)
                    {
                        var result = new ResultShingle { text = shingle.text, word = string.Empty };
                        string normalized = Regex.Replace(shingle.text.ToLowerInvariant(), @"[^\p{L}\p{N}]+", " ").Trim();
                        if (normalized.Length > 0)
                        {
                            words.Value = " " + normalized + " ";
                            using (var reader = command.ExecuteReader())
                            {
                                if (reader.Read())
                                {
                                    result.src = reader.GetString(0);
                                    result.enginename = reader.GetString(1);
                                    result.word = shingle.text.Replace(" ", string.Empty);
                                }
                            }
                        }
                        results.Add(result);
                    }
                }
            }
            return results;
        }
    }
}
