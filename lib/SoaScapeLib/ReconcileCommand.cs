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
    public class ReconcileCommand : Entity
    {
        public ApplEntity[] AppCandidates { get; set; }
        public ApplEntity ArgApplication { get; set; }
        public SoaEntity ArgService { get; set; }
        public string CommandName { get; set; }
        public Type CommandType { get; set; }
        public bool DoNotExecute { get; set; }
        public EndpointEntity Endpoint { get; set; }
        public bool Executed { get; set; }
        public bool FinalizeAddCommand(object p0, ApplEntity p1, ServiceEntity p2, string p3, string p4) { throw new NotImplementedException("gap"); }
        public string GetParametersDisplay(bool p0 = false) { throw new NotImplementedException("gap"); }
        public Dictionary<ApplEntity, string> Hints { get; set; }
        public bool IgnoreInconsistency { get; set; }
        public static bool IsSpecificAdd(object p0) { throw new NotImplementedException("gap"); }
        public string LastError { get; set; }
        public bool MajorUpdate { get; set; }
        public SourcePolicy PolicySource { get; set; }
        public string Rationale() { throw new NotImplementedException("gap"); }
        public void SetSourceURL(string p0) { throw new NotImplementedException("gap"); }
        public void UndoFinalizeAdd() { throw new NotImplementedException("gap"); }
        public bool UserDecisionsRequired { get; set; }
        public bool Verify() { throw new NotImplementedException("gap"); }
        public enum Type
        {
            AssignEndpoint,
            AssignService,
            COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE,
            COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE,
            COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE_VERSION,
            COMMAND_FOR_INFO,
            COMMAND_UPDATE_ENDPOINT_KNOWN,
            COMMAND_UPDATE_ENDPOINT_NEW,
        }
    }
}
