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
    public static class LogReconciler
    {
        public static List<ServiceConsumeRecord> InvocationsInDomain(ServiceDomainEntity p0) { throw new NotImplementedException("gap"); }
        public static void MergeLogFindingsInDomain(ServiceDomainEntity p0) { throw new NotImplementedException("gap"); }
        public static bool RebuildSummaries() { throw new NotImplementedException("gap"); }
        public static void ResolveLogFindings(ServiceDomainEntity p0) { throw new NotImplementedException("gap"); }
    }
}
