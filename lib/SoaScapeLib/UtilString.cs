using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Text;
using System.Text.RegularExpressions;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using SDEF;
using SoaGui;
using ApiUseInfo;
using Reconciler;

namespace SoaScapeLib
{
    public static class UtilString
    {
        /// <summary>
        /// The name without the given words (whole words, ignoring case), with the white space
        /// that remains collapsed; used to compare application names by what is significant.
        /// </summary>
        public static string ToSignificant(this string s, List<string> excludes)
        {
            string result = s ?? "";
            foreach (string exclude in excludes ?? new List<string>())
            {
                if (string.IsNullOrWhiteSpace(exclude))
                    continue;
                result = Regex.Replace(result, @"(?<!\w)" + Regex.Escape(exclude.Trim()) + @"(?!\w)", " ", RegexOptions.IgnoreCase);
            }
            return Regex.Replace(result, @"\s+", " ").Trim();
        }

        /// <summary>
        /// A server response as plain text: no surrounding white space, line ends as this
        /// platform writes them.
        /// </summary>
        public static string AsStandardText(this string s)
        {
            if (s == null)
                return "";
            return s.Replace("\r\n", "\n").Replace("\n", Environment.NewLine).Trim();
        }

        public static string Base64Encode(string p0)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(p0 ?? ""));
        }

        /// <summary>
        /// The index of the first character in which the two strings differ; when one starts with
        /// the other, the length of the shorter one.
        /// </summary>
        public static int GetFirstDiffIndex(string p0, string p1)
        {
            p0 ??= "";
            p1 ??= "";
            int length = Math.Min(p0.Length, p1.Length);
            for (int i = 0; i < length; i++)
            {
                if (p0[i] != p1[i])
                    return i;
            }
            return length;
        }

        /// <summary>
        /// The candidates nearest to the name by Levenshtein distance (ignoring case), nearest
        /// first: Item1 is the index into candidates, Item2 the distance and Item3 the candidate's
        /// own Item3. At least count entries are returned when there are that many; candidates at
        /// the same distance as the last one are kept too.
        /// </summary>
        public static List<Tuple<int, int, int>> GetSimilarLevenshtein(string p0, Tuple<string, string, int>[] p1, int p2)
        {
            string name = (p0 ?? "").ToUpperInvariant();
            var all = new List<Tuple<int, int, int>>();
            for (int i = 0; i < p1.Length; i++)
            {
                all.Add(new Tuple<int, int, int>(i, levenshtein(name, (p1[i].Item1 ?? "").ToUpperInvariant()), p1[i].Item3));
            }
            all = all.OrderBy(t => t.Item2).ThenBy(t => t.Item1).ToList();
            if (all.Count <= p2 || p2 <= 0)
                return p2 <= 0 ? new List<Tuple<int, int, int>>() : all;
            int limit = all[p2 - 1].Item2;
            return all.TakeWhile((t, i) => i < p2 || t.Item2 == limit).ToList();
        }

        public static bool IsValidEmail(string p0)
        {
            return !string.IsNullOrWhiteSpace(p0) && Regex.IsMatch(p0.Trim(), @"^[^@\s]+@[^@\s]+\.[^@\s.]+$");
        }

        /// <summary>
        /// The rules of Unifier.ValidateName: not empty, at most 200 characters, none of / \ * &lt; &gt;.
        /// </summary>
        public static bool IsValidName(this string p0)
        {
            return Unifier.ValidateName(p0, out _);
        }

        /// <summary>
        /// "LoadEndpointsInteraction" becomes "Load Endpoints Interaction"; a run of capitals stays
        /// together ("APIRegistry" becomes "API Registry").
        /// </summary>
        public static string SeparateCamelCase(string p0)
        {
            if (string.IsNullOrEmpty(p0))
                return p0 ?? "";
            return Regex.Replace(p0, @"(?<=[a-z0-9])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
        }

        /// <summary>
        /// At most the given number of characters; a longer text is cut and ends in "...".
        /// </summary>
        public static string UpTo(this string p0, int p1)
        {
            if (p0 == null)
                return "";
            return p0.Length <= p1 ? p0 : p0.Substring(0, p1) + "...";
        }

        private static int levenshtein(string a, string b)
        {
            int[] previous = Enumerable.Range(0, b.Length + 1).ToArray();
            int[] current = new int[b.Length + 1];
            for (int i = 1; i <= a.Length; i++)
            {
                current[0] = i;
                for (int j = 1; j <= b.Length; j++)
                {
                    int cost = a[i - 1] == b[j - 1] ? 0 : 1;
                    current[j] = Math.Min(Math.Min(current[j - 1] + 1, previous[j] + 1), previous[j - 1] + cost);
                }
                (previous, current) = (current, previous);
            }
            return previous[b.Length];
        }
    }
}
