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
    public class AssetTreeDisplayChoice
    {
        public AssetTreeDisplayChoice(string p0) { throw new NotImplementedException("gap"); }
        public string ChoiceName { get; set; }
        public List<ServiceDomainEntity> DomainsChoice { get; set; }
        public List<Tuple<Realm, Type>> EntitiesToShow { get; set; }
        public static IEnumerable<AssetTreeDisplayChoice> GenericChoices { get; set; }
        public static AssetTreeDisplayChoice GetCurrentChoice() { throw new NotImplementedException("gap"); }
        public static AssetTreeDisplayChoice GetInfraServiceChoice(ServiceDomainEntity p0) { throw new NotImplementedException("gap"); }
        public bool HideExtApps { get; set; }
        public bool HideExtBusinessUnits { get; set; }
        public bool HideGenericElts { get; set; }
        public static string LastUsed { get; set; }
        public Realm PathSwitch { get; set; }
        public static void SetLastUsed(string p0) { throw new NotImplementedException("gap"); }
        public bool ShowCompositeConsumers { get; set; }
        public bool ShowCompositeOrApps { get; set; }
        public bool UndefinedUseAsHost { get; set; }
        public static IEnumerable<AssetTreeDisplayChoice> UserChoices { get; set; }
    }
}
