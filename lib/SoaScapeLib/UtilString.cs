using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Schema;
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
        public static string ToSignificant(this string s, List<string> excludes) { throw new NotImplementedException("gap"); }
        public static string AsStandardText(this string s) { throw new NotImplementedException("gap"); }
        public static string Base64Encode(string p0) { throw new NotImplementedException("gap"); }
        public static int GetFirstDiffIndex(string p0, string p1) { throw new NotImplementedException("gap"); }
        public static List<Tuple<int, int, int>> GetSimilarLevenshtein(string p0, Tuple<string, string, int>[] p1, int p2) { throw new NotImplementedException("gap"); }
        public static bool IsValidEmail(string p0) { throw new NotImplementedException("gap"); }
        public static bool IsValidName(this string p0) { throw new NotImplementedException("gap"); }
        public static string SeparateCamelCase(string p0) { throw new NotImplementedException("gap"); }
        public static string UpTo(this string p0, int p1) { throw new NotImplementedException("gap"); }
    }
}
