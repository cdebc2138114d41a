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
    public class ServiceConsumeRecord
    {
        public EndpointDB Endpoint { get; set; }
        public string EndpointId { get; set; }
        public void IdentifyPossibleConsumers(List<ApplEntity> p0) { throw new NotImplementedException("gap"); }
        public string InvokerAddress { get; set; }
        public bool LoadFromSummaryDB(DataRow p0) { throw new NotImplementedException("gap"); }
        public string ResolutionPath { get; set; }
        public bool SaveToDbRow(DataRow p0) { throw new NotImplementedException("gap"); }
        public bool SaveToSummaryDbRow(DataRow p0) { throw new NotImplementedException("gap"); }
    }
}
