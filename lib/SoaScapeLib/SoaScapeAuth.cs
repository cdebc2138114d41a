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
    public class SoaScapeAuth
    {
        public SoaScapeAuth(string p0) { throw new NotImplementedException("gap"); }
        public string CertThumbPrint { get; set; }
        public void ClearCertificate() { throw new NotImplementedException("gap"); }
        public SoaScapeAuth Clone() { throw new NotImplementedException("gap"); }
        public string Domain { get; set; }
        public X509Certificate2 GetCertificate() { throw new NotImplementedException("gap"); }
        public string GetPassword(out bool p0) { throw new NotImplementedException("gap"); }
        public bool IntegratedAuth { get; set; }
        public bool KeepPassword { get; set; }
        public string Name { get; set; }
        public void SetCertificate(X509Certificate2 p0) { throw new NotImplementedException("gap"); }
        public bool SetPassword(string p0) { throw new NotImplementedException("gap"); }
        public bool UseCertificate { get; set; }
        public string UserId { get; set; }
        public AuthCode AuthenticationType { get; set; }
        public string DisplayString(string p0) { throw new NotImplementedException("gap"); }
        public enum AuthCode
        {
            NEGOTIATE,
            PASSWORD,
        }
    }
}
