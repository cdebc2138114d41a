using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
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
    public static class Housekeeping
    {
        /// <summary>
        /// The Reconciler version recorded in the loaded database's housekeeping data; empty while
        /// no database is loaded or the database records none (set by the database loading).
        /// </summary>
        public static string DatabaseReconcilerVersion { get; set; } = "";

        /// <summary>
        /// The version of the running program: the assembly version, or SDEF.CONST's default when
        /// the build sets none (the SDK's 1.0.0.0).
        /// </summary>
        public static string CurrentProductVersion()
        {
            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            if (version == null || version.Equals(new Version(1, 0, 0, 0)) || version.Equals(new Version(0, 0, 0, 0)))
                return CONST.DefaultProductVersion;
            return version.ToString();
        }

        public static string GetHousekeepingXML() { throw new NotImplementedException("gap"); }
        public static void SetBackupPathToDb(string p0) { throw new NotImplementedException("gap"); }

        /// <summary>
        /// False when the loaded database was written by a newer Reconciler than the given
        /// version; buildTag is the version the database records (or the given one when it
        /// records none) and comment tells what is wrong.
        /// </summary>
        public static bool VerifyReconcilerVersion(string version, out string buildTag, out string comment)
        {
            comment = "";
            buildTag = string.IsNullOrWhiteSpace(DatabaseReconcilerVersion) ? version : DatabaseReconcilerVersion;
            if (string.IsNullOrWhiteSpace(DatabaseReconcilerVersion) || string.IsNullOrWhiteSpace(version))
                return true;
            bool newer = Version.TryParse(DatabaseReconcilerVersion, out Version inDb) && Version.TryParse(version, out Version running)
                ? inDb > running
                : !DatabaseReconcilerVersion.Equals(version);
            if (newer)
            {
                comment = "The database has been saved by Reconciler version " + DatabaseReconcilerVersion +
                    ", which is newer than this one (" + version + ").";
                return false;
            }
            return true;
        }
    }
}
