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
    public static class Doc
    {
        private static string c_docDirectoryPath = "";

        public enum Context
        {
            Start,
        }

        /// <summary>
        /// The page each context shows, relative to the DOC directory.
        /// </summary>
        private static readonly Dictionary<Context, string> c_pages = new Dictionary<Context, string>
        {
            { Context.Start, "index.html" },
        };

        /// <summary>
        /// Shows the page of the context from the local documentation (the DOC directory of the
        /// work directory) in the browser control; a missing page or a browser failure is logged.
        /// </summary>
        public static void SET_OUTPUT(WebView2 p0, Context p1)
        {
            string page = c_docDirectoryPath + c_pages[p1];
            try
            {
                if (!File.Exists(page))
                {
                    OutputLog.LOG("Documentation page not found: " + page, OutputLog.LOG_TYPE.WARNING);
                    return;
                }
                if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                {
                    // WebView2's browser engine exists only on Windows.
                    OutputLog.LOG("No embedded browser here; the documentation page is " + page, OutputLog.LOG_TYPE.WARNING);
                    return;
                }
                p0.Source = new Uri(Path.GetFullPath(page.Replace('\\', Path.DirectorySeparatorChar)));
            }
            catch (Exception x)
            {
                OutputLog.PROCESS_EXCEPTION("Cannot show the documentation page " + page, x);
            }
        }

        /// <summary>
        /// The directory holding the local documentation; it ends with a separator, e.g. "C:\Work\DOC\".
        /// </summary>
        public static void SetDocDirectoryPath(string p0)
        {
            c_docDirectoryPath = p0 ?? "";
        }
    }
}
