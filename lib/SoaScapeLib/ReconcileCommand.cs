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
    /// <summary>
    /// One change the reconciliation proposes. Registry commands (RegistryReconciler.Merge) add a
    /// new registry endpoint to an API (a new API, a new API version or a deployed API), update a
    /// known endpoint, renew one the registry gave a new id, or only inform (no provider found);
    /// use commands (AssignEndpoint) add or remove a consume. The user may redirect an add
    /// (FinalizeAddCommand) and undo that again (UndoFinalizeAdd); RegistryReconciler executes it.
    /// </summary>
    public class ReconcileCommand : Entity
    {
        private Type m_originalType;
        private ApplEntity m_originalApplication;
        private SoaEntity m_originalService;
        private bool m_finalized;
        private string m_newServiceName = "";
        private string m_newVersion = "";
        private string m_sourceURL = "";

        public ReconcileCommand()
        {
            AppCandidates = new ApplEntity[0];
            Hints = new Dictionary<ApplEntity, string>();
        }

        /// <summary>
        /// A registry command about the endpoint; it needs the user's decision.
        /// </summary>
        public ReconcileCommand(Type type, EndpointEntity endpoint) : this()
        {
            CommandType = type;
            CommandName = DisplayName(type);
            Endpoint = endpoint;
            UserDecisionsRequired = true;
            Name = CommandName + ": " + endpoint.LongName;
        }

        /// <summary>
        /// What the merge found out about the endpoint (shown by Rationale).
        /// </summary>
        internal List<string> Findings { get; } = new List<string>();

        public ApplEntity[] AppCandidates { get; set; }
        public ApplEntity ArgApplication { get; set; }
        public SoaEntity ArgService { get; set; }
        public string CommandName { get; set; }
        public Type CommandType { get; set; }
        public bool DoNotExecute { get; set; }
        public EndpointEntity Endpoint { get; set; }
        public bool Executed { get; set; }

        /// <summary>
        /// The user's choice for an add: the add type p0, the deployed application p1 (null: the
        /// one of the deployed API p2), the API p2 (the outline API for a new version, the deployed
        /// API for an add to it), the name of a new API p3 and the new version p4 (empty: taken
        /// from the endpoint). The command as the merge made it is kept for UndoFinalizeAdd.
        /// </summary>
        public bool FinalizeAddCommand(object p0, ApplEntity p1, ServiceEntity p2, string p3, string p4)
        {
            Type type = (Type)p0;
            ApplEntity deployment = p1 ?? p2?.DeployedApplication;
            LastError = "";
            if (deployment == null || (type != Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE && p2 == null))
            {
                LastError = DisplayName(type) + ": no deployed application or API given.";
                OutputLog.LOG(LastError, OutputLog.LOG_TYPE.ERROR);
                return false;
            }
            if (!m_finalized)
            {
                m_originalType = CommandType;
                m_originalApplication = ArgApplication;
                m_originalService = ArgService;
                m_finalized = true;
            }
            CommandType = type;
            CommandName = DisplayName(type);
            ArgApplication = deployment;
            ArgService = p2;
            m_newServiceName = p3 ?? "";
            m_newVersion = p4 ?? "";
            OutputLog.LOG("Decided: " + CommandName + " >>> " + GetParametersDisplay(true));
            return true;
        }

        /// <summary>
        /// The target of the command in words; p0 adds the domain and the endpoint's API name.
        /// </summary>
        public string GetParametersDisplay(bool p0 = false)
        {
            string domain = p0 && ArgApplication != null ? " @" + ArgApplication.ServiceDomain?.Name : "";
            switch (CommandType)
            {
                case Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE:
                    return "new API '" + newServiceName() + "' v" + newVersion() + " of " + ArgApplication?.VerboseNameInDomain + domain;
                case Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE_VERSION:
                    return "new version " + newVersion() + " of the API '" + ArgService?.Name + "' of " + ArgApplication?.VerboseNameInDomain + domain;
                case Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE:
                    return "deployed API " + (ArgService as ServiceEntity)?.VerboseNameInDomain + domain;
                case Type.COMMAND_UPDATE_ENDPOINT_KNOWN:
                case Type.COMMAND_UPDATE_ENDPOINT_NEW:
                    return "endpoint of " + Endpoint.Parent?.VerboseNameInDomain + domain;
                case Type.COMMAND_FOR_INFO:
                    return AppCandidates.Length == 0 ? "no providing application found" : "possible providers: " + string.Join(", ", AppCandidates.Select(a => a.VerboseNameInDomain));
                default:
                    return ArgApplication?.VerboseNameInDomain + domain + " --> " + Endpoint?.LongName + (p0 && m_sourceURL.Length > 0 ? " (" + m_sourceURL + ")" : "");
            }
        }
        public Dictionary<ApplEntity, string> Hints { get; set; }
        public bool IgnoreInconsistency { get; set; }

        /// <summary>
        /// An add whose target API (new, new version or deployed) is known.
        /// </summary>
        public static bool IsSpecificAdd(object p0)
        {
            return p0 is Type type && (type == Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE || type == Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE_VERSION
                                    || type == Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE);
        }
        public string LastError { get; set; }
        public bool MajorUpdate { get; set; }
        public SourcePolicy PolicySource { get; set; }

        /// <summary>
        /// Why the command was made: the merge's findings, or the source of a use.
        /// </summary>
        public string Rationale()
        {
            List<string> lines = new List<string>(Findings);
            if (CommandType == Type.AssignEndpoint || CommandType == Type.AssignService)
                lines.Add("Source: " + PolicySource);
            if (m_sourceURL.Length > 0)
                lines.Add("Source URL: " + m_sourceURL);
            return string.Join("\r\n", lines);
        }

        /// <summary>
        /// A file or URL documenting the use; it becomes the info URL of the consume made.
        /// </summary>
        public void SetSourceURL(string p0)
        {
            m_sourceURL = p0 ?? "";
        }

        public string SourceURL => m_sourceURL;

        /// <summary>
        /// Back to the command as the merge made it.
        /// </summary>
        public void UndoFinalizeAdd()
        {
            if (!m_finalized)
                return;
            CommandType = m_originalType;
            CommandName = DisplayName(m_originalType);
            ArgApplication = m_originalApplication;
            ArgService = m_originalService;
            m_newServiceName = "";
            m_newVersion = "";
            m_finalized = false;
        }
        public bool UserDecisionsRequired { get; set; }

        /// <summary>
        /// The application and the endpoint of a use are still in the model; LastError tells
        /// which is not.
        /// </summary>
        public bool Verify()
        {
            LastError = "";
            if (ArgApplication == null || !SoaBrowser.c_applications.Contains(ArgApplication))
                LastError = Name + ": the application is no longer in the database";
            else if (DbEndpoint == null)
                LastError = Name + ": the endpoint is not in the database";
            return LastError.Length == 0;
        }

        /// <summary>
        /// The database endpoint of the command: the endpoint itself or the one the registry
        /// endpoint is attached to.
        /// </summary>
        internal EndpointDB DbEndpoint
        {
            get
            {
                EndpointDB endpoint = Endpoint as EndpointDB ?? (Endpoint as EndpointRegistry)?.AttachedEndpointDB;
                return endpoint != null && SoaBrowser.c_endpoints.Contains(endpoint) ? endpoint : null;
            }
        }

        public static string DisplayName(Type type)
        {
            switch (type)
            {
                case Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE: return "ADD TO NEW API";
                case Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE_VERSION: return "ADD TO NEW API VERSION";
                case Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE: return "ADD TO DEPLOYED API";
                case Type.COMMAND_UPDATE_ENDPOINT_KNOWN: return "UPDATE ENDPOINT";
                case Type.COMMAND_UPDATE_ENDPOINT_NEW: return "RENEW ENDPOINT";
                case Type.COMMAND_FOR_INFO: return "NEW ENDPOINT (no API)";
                default: return "NEW USE";
            }
        }

        private string newServiceName()
        {
            return m_newServiceName.Length > 0 ? m_newServiceName : Endpoint.ChosenServiceName;
        }

        /// <summary>
        /// The version the user gave, else the one the registry gives the endpoint, else 1.0.
        /// </summary>
        private string newVersion()
        {
            if (m_newVersion.Length > 0)
                return m_newVersion;
            string version = (Endpoint as EndpointRegistry)?.Version;
            return string.IsNullOrWhiteSpace(version) ? "1.0" : version;
        }

        /// <summary>
        /// Performs an add on the deployed application and API given (the command's own, or
        /// their replicas for a preview): makes the new API or API version and puts the endpoint
        /// under the deployed API. A registry endpoint already attached (an update processed as a
        /// move) moves its database endpoint, except in a preview, which adds a copy. Null, with
        /// LastError, when the add is refused.
        /// </summary>
        internal EndpointDB ApplyAdd(ApplEntity deployment, ServiceEntity service, bool preview)
        {
            LastError = "";
            ServiceEntity deployed = null;
            switch (CommandType)
            {
                case Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE:
                    ServiceEntity outline = SoaBrowser.AddService(deployment, newServiceName()) as ServiceEntity;
                    if (outline == null)
                    {
                        LastError = SoaBrowser.LastError;
                        return null;
                    }
                    deployed = addServiceVersion(outline, deployment);
                    break;
                case Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE_VERSION:
                    deployed = addServiceVersion((ServiceEntity)service.Service, deployment);
                    break;
                case Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE:
                    deployed = service;
                    break;
                default:
                    LastError = CommandName + " is not an add.";
                    break;
            }
            if (deployed == null)
                return null;
            EndpointRegistry registryEndpoint = Endpoint as EndpointRegistry;
            EndpointDB endpoint;
            if (!preview && registryEndpoint != null && registryEndpoint.IsAttached)
            {
                endpoint = registryEndpoint.AttachedEndpointDB;
                endpoint.Parent = deployed;
            }
            else
            {
                endpoint = SoaBrowser.AddEndpoint(deployed, Endpoint.Intermediary, Endpoint.IntermediaryGivenId, Endpoint.IntermediaryGivenName, Endpoint.ResolutionPath);
            }
            CopyRegistryData(Endpoint, endpoint);
            if (!preview && registryEndpoint != null)
            {
                if (!registryEndpoint.IsAttached)
                    registryEndpoint.AttachToEndpointDB(endpoint);
                LinkCascades(registryEndpoint);
            }
            return endpoint;
        }

        private ServiceEntity addServiceVersion(ServiceEntity outline, ApplEntity deployment)
        {
            ServiceEntity serviceVersion = SoaBrowser.AddServiceVersion(outline, deployment.OriginAppl, newVersion()) as ServiceEntity;
            if (serviceVersion == null)
            {
                LastError = SoaBrowser.LastError;
                return null;
            }
            return deployment.Services.Find(s => s.Origin == serviceVersion);
        }

        /// <summary>
        /// What the registry tells about the endpoint, copied to the database endpoint; a name the
        /// user chose is kept unless a new one was chosen.
        /// </summary>
        internal static void CopyRegistryData(EndpointEntity from, EndpointDB to)
        {
            to.Name = from.IntermediaryGivenName;
            to.IntermediaryGivenId = from.IntermediaryGivenId;
            to.IntermediaryGivenName = from.IntermediaryGivenName;
            to.ResolutionPath = from.ResolutionPath;
            to.ProtectedEndpoint = from.ProtectedEndpoint;
            to.HostReference = from.HostReference;
            to.ServiceName = from.ServiceName;
            if (!string.IsNullOrWhiteSpace(from.ServiceNameByUser))
                to.ServiceNameByUser = from.ServiceNameByUser;
            to.ServiceNameFromWSDL = from.ServiceNameFromWSDL;
            to.TargetNamespace = from.TargetNamespace;
            to.IsSoap = from.IsSoap;
            to.IsEnabled = from.IsEnabled;
            if (from is EndpointRegistry registryEndpoint)
            {
                to.Flags = registryEndpoint.Flags;
                to.IsGatewayEndpoint = registryEndpoint.IsGatewayEndpoint;
                to.InfrastructureService = registryEndpoint.InfrastructureService;
            }
        }

        /// <summary>
        /// The database endpoints follow the cascades of their registry endpoints (to and from
        /// this one).
        /// </summary>
        internal static void LinkCascades(EndpointRegistry registryEndpoint)
        {
            EndpointDB endpoint = registryEndpoint.AttachedEndpointDB;
            if (registryEndpoint.CascadedTo is EndpointRegistry target && target.IsAttached)
                endpoint.SetCascadedTo(target.AttachedEndpointDB);
            foreach (EndpointEntity from in registryEndpoint.CascadedFrom)
            {
                if (from is EndpointRegistry source && source.IsAttached)
                    source.AttachedEndpointDB.SetCascadedTo(endpoint);
            }
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            var fields = new List<GridEntry>
            {
                new GridEntry("command", "Command", CommandName),
                new GridEntry("endpoint", "Endpoint", Endpoint?.LongName),
                new GridEntry("parameters", "Parameters", GetParametersDisplay()),
                new GridEntry("state", "State", Executed ? "Executed" : UserDecisionsRequired ? "Decision required" : "Ready"),
            };
            if (verbose)
                fields.Add(new GridEntry("rationale", "Rationale", Rationale()));
            return fields;
        }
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
