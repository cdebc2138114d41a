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

        /// <summary>
        /// The housekeeping values of the loaded database and its path, as XML
        /// (&lt;housekeeping database="..."&gt;&lt;item name="..."&gt;value&lt;/item&gt;...).
        /// </summary>
        public static string GetHousekeepingXML()
        {
            var doc = new XmlDocument();
            XmlElement root = doc.CreateElement("housekeeping");
            root.SetAttribute("database", SoaBrowser.DatabaseName ?? "");
            doc.AppendChild(root);
            foreach (var kv in SoaBrowser.HousekeepingValues)
            {
                XmlElement item = doc.CreateElement("item");
                item.SetAttribute("name", kv.Key);
                item.InnerText = kv.Value;
                root.AppendChild(item);
            }
            return doc.OuterXml;
        }
        /// <summary>
        /// Records the latest backup of the database in its housekeeping values (kept in memory and
        /// written to the file at once).
        /// </summary>
        public static void SetBackupPathToDb(string backupPath)
        {
            SoaBrowser.HousekeepingValues[SoaBrowserProxy.HkLastBackup] = backupPath;
            using (var db = new UtilDB(SoaBrowser.ConnectionString))
            {
                if (!db.Execute("INSERT OR REPLACE INTO Housekeeping (name, value) VALUES (@p0, @p1)", SoaBrowserProxy.HkLastBackup, backupPath))
                    OutputLog.LOG("Unable to record the backup in the database: " + db.LastError, OutputLog.LOG_TYPE.WARNING);
            }
        }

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
