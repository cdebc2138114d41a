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
    public static class Housekeeping
    {
        public static string CurrentProductVersion() { throw new NotImplementedException("gap"); }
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
        public static bool VerifyReconcilerVersion(string version, out string buildTag, out string comment) { throw new NotImplementedException("gap"); }
    }
}
