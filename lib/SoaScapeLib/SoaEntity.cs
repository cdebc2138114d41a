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
    public class SoaEntity : Entity
    {
        public bool ChangeProperty(string p0, object p1, out bool p2, out string p3) { throw new NotImplementedException("gap"); }
        public List<SoaEntity> Children { get; set; }
        public List<LinkEntity> ConsumedBy { get; set; }
        public string Description { get; set; }
        public string DisplayImageKey() { throw new NotImplementedException("gap"); }
        public bool Generic { get; set; }
        public List<AdministratorEntity> GetConsumersContacts() { throw new NotImplementedException("gap"); }
        public string GetConsumersContactsInfo() { throw new NotImplementedException("gap"); }
        public List<AdministratorEntity> GetOwnContacts() { throw new NotImplementedException("gap"); }
        public string GetOwnContactsInfo() { throw new NotImplementedException("gap"); }
        public string InfoURL { get; set; }
        public string LastError { get; set; }
        public List<SoaEntity> Originated { get; set; }
        public string VerboseName { get; set; }
        public ApplEntity Application { get; set; }
        public bool MayChangeNameTo(string p0) { throw new NotImplementedException("gap"); }
        public SoaEntity Origin { get; set; }
    }
}
