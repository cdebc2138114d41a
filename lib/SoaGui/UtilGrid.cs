using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using SDEF;
using SoaScapeLib;
using ApiUseInfo;
using Reconciler;

namespace SoaGui
{
    public static class UtilGrid
    {
        public static void GridLoadCompleted(DataGridView p0) { throw new NotImplementedException("gap"); }
        public static DataGridViewRow PopulateGridRow(DataGridView p0, ApplEntity p1, int p2, List<GridEntry> p3) { throw new NotImplementedException("gap"); }
        public static void PopulateGridRowWithEntity(DataGridView p0, DataGridViewRow p1, ReconcileCommand p2, bool p3) { throw new NotImplementedException("gap"); }
        public static void PopulateGridRowWithEntity(DataGridViewRow p0, HostEntity p1, bool p2, bool p3) { throw new NotImplementedException("gap"); }
        public static void PopulatePropertyGrid(DataGridView p0, Entity p1, bool p2 = false) { throw new NotImplementedException("gap"); }
        public static void PopulateWhitelistDataGrid(DataGridView p0, EndpointPolicy p1, string p2) { throw new NotImplementedException("gap"); }
        public static void PrepareGridForLoad(DataGridView p0, int p1, List<GridEntry> p2, int p3, int p4) { throw new NotImplementedException("gap"); }
        public static void RedisplayGrid(DataGridView p0, List<Entity> p1, bool p2 = false, bool p3 = false) { throw new NotImplementedException("gap"); }
        public static void RedisplayGridHousekeeping(DataGridView p0) { throw new NotImplementedException("gap"); }
        public static void RedisplayGridSpecial(DataGridView p0, List<Entity> p1, bool p2, int p3) { throw new NotImplementedException("gap"); }
        public static void RedisplayGridVerbose(DataGridView p0, List<Entity> p1, bool p2) { throw new NotImplementedException("gap"); }
    }
}
