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
    public class RegistryReconciler
    {
        private readonly List<ReconcileCommand> m_executedCommands = new List<ReconcileCommand>();

        /// <summary>
        /// The commands of the last registry merge (Merge) still waiting for the user's decision;
        /// FormServices shows them.
        /// </summary>
        public List<ReconcileCommand> RegistryCommands { get; } = new List<ReconcileCommand>();

        /// <summary>
        /// Database endpoints of the domain that the merge found nowhere in the registry (the
        /// duplicates of an endpoint among them); each is deleted once and only on command.
        /// </summary>
        public List<EndpointDB> EndpointsToDelete { get; private set; } = new List<EndpointDB>();

        public void AddEndpointsToDelete(List<EndpointDB> p0)
        {
            foreach (EndpointDB ep in p0)
            {
                if (!EndpointsToDelete.Contains(ep))
                    EndpointsToDelete.Add(ep);
            }
        }

        /// <summary>
        /// Queues commands for ExecutePendingCommands; a command queued already stays once, and an
        /// executed one is not queued again.
        /// </summary>
        public void AddToPendingCommands(List<ReconcileCommand> p0)
        {
            foreach (ReconcileCommand command in p0)
            {
                if (!command.Executed && !PendingCommands.Contains(command))
                    PendingCommands.Add(command);
            }
        }
        public List<ReconcileCommand> DeletedUseCommands { get; set; } = new List<ReconcileCommand>();
        private static string c_commandLogPath;
        private static char c_commandLogSeparator = ';';

        /// <summary>
        /// The command log is CommandLog.csv in the LOG directory, its fields separated by p0;
        /// it is created with a header line when missing.
        /// </summary>
        public static void EnsureCommandLog(char p0)
        {
            c_commandLogSeparator = p0;
            c_commandLogPath = Path.Combine(OutputLog.LogDirectoryPath ?? "", "CommandLog.csv");
            try
            {
                if (!File.Exists(c_commandLogPath))
                    File.WriteAllText(c_commandLogPath, string.Join(p0.ToString(), "Time", "User", "Command") + Environment.NewLine);
            }
            catch (Exception x)
            {
                OutputLog.PROCESS_EXCEPTION("Cannot create the command log " + c_commandLogPath, x);
            }
        }

        /// <summary>
        /// Compares the registry endpoints of the domain (p0) with the database and replaces
        /// RegistryCommands with what has to change:
        /// - an attached endpoint the registry changed: UPDATE_ENDPOINT_KNOWN (a major update when
        ///   its service name changed and is not the name of its API);
        /// - a new endpoint with the resolution path of a database endpoint of the same gateway
        ///   that the registry no longer lists (only when linked by id, p1 false):
        ///   UPDATE_ENDPOINT_NEW, the endpoint got a new id;
        /// - a new endpoint cascaded to (routed through) an endpoint of another gateway: an add to
        ///   that endpoint's deployed API, or FOR_INFO while that endpoint is not in the database;
        /// - any other new endpoint goes by its protected endpoint's address and its service name:
        ///   to the one deployed API with that name whose application runs on that address (or has
        ///   no host yet), else to the one application on that address (a new version of its API
        ///   with that name, or a new API), else FOR_INFO with the possible providers.
        /// False when an endpoint could not be merged.
        /// </summary>
        public bool Merge(List<EndpointRegistry> p0, bool p1)
        {
            RegistryCommands.Clear();
            bool allWell = true;
            foreach (EndpointRegistry endpoint in p0)
            {
                try
                {
                    ReconcileCommand command = endpoint.IsAttached ? mergeKnown(endpoint, ref allWell) : mergeNew(endpoint, p1);
                    if (command == null)
                        continue;
                    RegistryCommands.Add(command);
                    OutputLog.LOG(command.Name + " >>> " + command.GetParametersDisplay(), OutputLog.LOG_TYPE.VERBOSE);
                }
                catch (Exception ex)
                {
                    allWell = false;
                    OutputLog.PROCESS_EXCEPTION("Cannot merge the registry endpoint " + endpoint.LongName, ex);
                }
            }
            return allWell;
        }

        private ReconcileCommand mergeKnown(EndpointRegistry endpoint, ref bool allWell)
        {
            EndpointDB known = endpoint.AttachedEndpointDB;
            if (known.Parent == null)
            {
                allWell = false;
                OutputLog.LOG("Missing API of the database endpoint " + known.LongName, OutputLog.LOG_TYPE.ERROR);
                return null;
            }
            List<string> changes = new List<string>();
            addChange(changes, "Name", known.IntermediaryGivenName, endpoint.IntermediaryGivenName);
            addChange(changes, "Resolution path", known.ResolutionPath, endpoint.ResolutionPath);
            addChange(changes, "Protected endpoint", known.ProtectedEndpoint, endpoint.ProtectedEndpoint);
            addChange(changes, "Service name", known.ServiceName, endpoint.ServiceName);
            addChange(changes, "Service name from WSDL", known.ServiceNameFromWSDL, endpoint.ServiceNameFromWSDL);
            addChange(changes, "Enabled", known.IsEnabled.ToString(), endpoint.IsEnabled.ToString());
            addChange(changes, "SOAP", known.IsSoap.ToString(), endpoint.IsSoap.ToString());
            if (changes.Count == 0)
                return null;
            endpoint.Parent = known.Parent;
            ReconcileCommand command = new ReconcileCommand(ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN, endpoint)
            {
                ArgApplication = known.ProvidingApplication,
                ArgService = known.Parent,
                MajorUpdate = !known.ServiceName.Equals(endpoint.ServiceName) && !endpoint.ServiceName.Equals(known.Parent.Name, StringComparison.OrdinalIgnoreCase),
            };
            command.Findings.Add("The registry changed the endpoint of " + known.Parent.VerboseName + ":");
            command.Findings.AddRange(changes);
            if (command.MajorUpdate)
                command.Findings.Add("The service name no longer matches the API '" + known.Parent.Name + "'.");
            return command;
        }

        private static void addChange(List<string> changes, string what, string before, string now)
        {
            if (!(before ?? "").Equals(now ?? ""))
                changes.Add("  " + what + ": '" + before + "' -> '" + now + "'");
        }

        private ReconcileCommand mergeNew(EndpointRegistry endpoint, bool linkedByResolutionPath)
        {
            ServiceDomainEntity dom = endpoint.ServiceDomain;
            ReconcileCommand command;
            EndpointDB renewed = linkedByResolutionPath ? null : dom.AllMediatedEndpoints.Find(e => !e.IsAttached && e.Parent != null && e.Intermediary == endpoint.Intermediary
                                                                                                  && e.ResolutionPath.Equals(endpoint.ResolutionPath));
            if (renewed != null)
            {
                endpoint.Parent = renewed.Parent;
                command = new ReconcileCommand(ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_NEW, endpoint) { ArgApplication = renewed.ProvidingApplication, ArgService = renewed };
                command.Findings.Add("The registry lists the resolution path " + endpoint.ResolutionPath + " of " + renewed.LongName + " (id " + renewed.IntermediaryGivenId
                                     + ") under the new id " + endpoint.IntermediaryGivenId + ".");
                return command;
            }

            if (endpoint.CascadedTo is EndpointRegistry target && !target.IsSurrogateEndpoint)
            {
                ServiceEntity targetApi = target.IsAttached ? target.AttachedEndpointDB.Parent : null;
                if (targetApi == null)
                {
                    command = new ReconcileCommand(ReconcileCommand.Type.COMMAND_FOR_INFO, endpoint);
                    command.Findings.Add("The endpoint routes to " + target.LongName + ", which is not in the database yet: process that endpoint first.");
                    return command;
                }
                command = new ReconcileCommand(ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE, endpoint)
                {
                    ArgApplication = targetApi.DeployedApplication,
                    ArgService = targetApi,
                    AppCandidates = new[] { targetApi.DeployedApplication },
                };
                command.Findings.Add("The endpoint routes to " + target.LongName + " of " + targetApi.VerboseName + ".");
                return command;
            }

            string serviceName = endpoint.ChosenServiceName;
            AddressEntity address = SoaBrowser.AllAddresses.Find(a => a.ServiceDomain == dom && a.Address.Equals(endpoint.HostReference, StringComparison.OrdinalIgnoreCase));
            HostEntity host = address?.Host;
            List<ApplEntity> onHost = host == null ? new List<ApplEntity>() : host.Applications.FindAll(a => a.EntityRealm == Realm.Deployed && a.ServiceDomain == dom);
            List<ServiceEntity> named = dom.DeployedServices.FindAll(s => serviceName.Equals(s.Name, StringComparison.OrdinalIgnoreCase));
            List<ApplEntity> withApi = dom.DeployedApplications.FindAll(a => a.OutlineServiceWithName(serviceName) != null);

            Dictionary<ApplEntity, List<string>> reasons = new Dictionary<ApplEntity, List<string>>();
            void reason(ApplEntity appl, string text)
            {
                if (!reasons.TryGetValue(appl, out List<string> list))
                    reasons[appl] = list = new List<string>();
                list.Add(text);
            }
            foreach (ApplEntity appl in onHost)
                reason(appl, "Runs on the host " + host.Name + ", which has the address " + endpoint.HostReference + " of the protected endpoint.");
            foreach (ServiceEntity api in named)
                reason(api.DeployedApplication, "Provides the deployed API " + api.NameAndVersion + (api.DeployedApplication.Host == null ? " and has no host yet." : "."));
            foreach (ApplEntity appl in withApi.FindAll(a => !named.Exists(s => s.DeployedApplication == a)))
                reason(appl, "Has the API '" + serviceName + "', not deployed in " + dom.Name + ".");

            List<ServiceEntity> matching = named.FindAll(s => onHost.Contains(s.DeployedApplication) || s.DeployedApplication.Host == null);
            if (matching.Count == 1)
            {
                command = new ReconcileCommand(ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE, endpoint)
                { ArgApplication = matching[0].DeployedApplication, ArgService = matching[0] };
            }
            else if (onHost.Count == 1)
            {
                ServiceEntity api = onHost[0].OutlineServiceWithName(serviceName);
                command = new ReconcileCommand(api == null ? ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE : ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE_VERSION, endpoint)
                { ArgApplication = onHost[0], ArgService = api };
            }
            else
            {
                command = new ReconcileCommand(ReconcileCommand.Type.COMMAND_FOR_INFO, endpoint);
                command.Findings.Add(reasons.Count == 0 ? "No application runs on " + endpoint.HostReference + " or has an API named '" + serviceName + "'."
                                                        : "The providing application is not certain: choose the API in the tree.");
            }
            command.Findings.Insert(0, "New endpoint " + endpoint.LongName + ", API '" + serviceName + "', protected endpoint " + endpoint.ProtectedEndpoint);
            command.AppCandidates = reasons.Keys.ToArray();
            foreach (var pair in reasons)
                command.Hints[pair.Key] = pair.Key.VerboseName2InDomain + ":\r\n" + string.Join("\r\n", pair.Value);
            return command;
        }
        /// <summary>
        /// Candidate uses (from policies, logs or the user) waiting to be queued or decided.
        /// </summary>
        public List<ReconcileCommand> NewUseCommands { get; set; } = new List<ReconcileCommand>();
        public List<ReconcileCommand> PendingCommands { get; set; } = new List<ReconcileCommand>();
        public static void WriteToCommandLog(string p0)
        {
            if (c_commandLogPath == null)
                EnsureCommandLog(c_commandLogSeparator);
            try
            {
                File.AppendAllText(c_commandLogPath, string.Join(c_commandLogSeparator.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), Environment.UserName, p0) + Environment.NewLine);
            }
            catch (Exception x)
            {
                OutputLog.PROCESS_EXCEPTION("Cannot write to the command log " + c_commandLogPath, x);
            }
        }
        /// <summary>
        /// A candidate for deleting the use p1 of endpoint p0: its consumer got the use from the
        /// endpoint's policy, which no longer admits it; executing it removes the consume. A use
        /// that is already a candidate keeps its command.
        /// </summary>
        public void AddDeletedUse(EndpointDB p0, LinkEntity p1)
        {
            if (DeletedUseCommands.Exists(c => c.Endpoint == p0 && c.ArgApplication == p1.Consumer)) return;
            DeletedUseCommands.Add(new ReconcileCommand
            {
                CommandType = ReconcileCommand.Type.AssignEndpoint,
                CommandName = "DELETED USE",
                Name = "DELETED USE: " + p1.Consumer.VerboseNameInDomain + " --> " + p0.LongName,
                Endpoint = p0,
                ArgApplication = p1.Consumer,
                PolicySource = SourcePolicy.ApiGateway_AssertAccessOK,
            });
        }
        /// <summary>
        /// A candidate use of endpoint p0 by the deployed application p1 because of source p2. Null
        /// when p1 already consumes p0; a use that is already a candidate keeps its command. A
        /// co-hosted application needs the user's decision, since the host's address does not tell
        /// which of its applications invoked the endpoint.
        /// </summary>
        public ReconcileCommand AddNewUse(EndpointEntity p0, ApplEntity p1, SourcePolicy p2)
        {
            if (p0.ConsumedBy.Exists(l => l.Consumer == p1)) return null;
            ReconcileCommand command = NewUseCommands.Find(c => c.Endpoint == p0 && c.ArgApplication == p1);
            if (command != null) return command;
            command = new ReconcileCommand
            {
                CommandType = ReconcileCommand.Type.AssignEndpoint,
                CommandName = "NEW USE",
                Name = "NEW USE: " + p1.VerboseNameInDomain + " --> " + p0.LongName,
                Endpoint = p0,
                ArgApplication = p1,
                PolicySource = p2,
                UserDecisionsRequired = p1.Host != null && p1.Host.Applications.Count > 1,
            };
            NewUseCommands.Add(command);
            return command;
        }

        /// <summary>
        /// The commands executed since the last save (Unifier.SaveDB purges them).
        /// </summary>
        public IEnumerable<ReconcileCommand> ExecutedCommands => m_executedCommands;

        /// <summary>
        /// Executes the queued commands that need no decision; those that fail stay queued.
        /// </summary>
        public void ExecutePendingCommands()
        {
            foreach (ReconcileCommand command in PendingCommands.ToList())
            {
                if (!command.UserDecisionsRequired)
                    ExecuteSingleCommand(command);
            }
        }

        /// <summary>
        /// Executes a command the user decided on (or that needs no decision): an add creates what
        /// it names and puts the endpoint there, an update or renewal brings the database endpoint
        /// up to date with the registry, a use adds the consume (a deleted use removes it), a use
        /// the user excluded (DoNotExecute) only leaves the lists. An executed command leaves the
        /// command lists, joins ExecutedCommands and is written to the command log; a refused one
        /// keeps its reason in LastError.
        /// </summary>
        public void ExecuteSingleCommand(ReconcileCommand p0)
        {
            if (p0.Executed)
                return;
            bool done = false;
            p0.LastError = "";
            try
            {
                if (p0.UserDecisionsRequired)
                    p0.LastError = "A decision is still required.";
                else if (p0.DoNotExecute)
                    done = true;
                else
                {
                    switch (p0.CommandType)
                    {
                        case ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE:
                        case ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_NEW_SERVICE_VERSION:
                        case ReconcileCommand.Type.COMMAND_ADD_ENDPOINT_TO_DEPLOYED_SERVICE:
                            done = p0.ApplyAdd(p0.ArgApplication, p0.ArgService as ServiceEntity, false) != null;
                            break;
                        case ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_KNOWN:
                        case ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_NEW:
                            done = executeUpdate(p0);
                            break;
                        case ReconcileCommand.Type.AssignEndpoint:
                            done = executeUse(p0);
                            break;
                        default:
                            p0.LastError = p0.CommandName + " only informs; choose an API to add the endpoint to.";
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                p0.LastError = OutputLog.PROCESS_EXCEPTION("Executing " + p0.Name, ex);
            }
            if (!done)
            {
                OutputLog.LOG("Not executed: " + p0.Name + " - " + p0.LastError, OutputLog.LOG_TYPE.WARNING);
                return;
            }
            p0.Executed = true;
            RegistryCommands.Remove(p0);
            PendingCommands.Remove(p0);
            NewUseCommands.Remove(p0);
            DeletedUseCommands.Remove(p0);
            m_executedCommands.Add(p0);
            string text = (p0.DoNotExecute ? "EXCLUDED " : "") + p0.CommandName + ": " + p0.Endpoint?.LongName + " >>> " + p0.GetParametersDisplay(true);
            OutputLog.LOG("Executed: " + text, OutputLog.LOG_TYPE.INFO);
            WriteToCommandLog(text);
        }

        /// <summary>
        /// The database endpoint (the attached one, or for a renewal the one the registry gave a
        /// new id) takes the registry's data; a name the user chose for it renames its API.
        /// </summary>
        private static bool executeUpdate(ReconcileCommand command)
        {
            EndpointRegistry endpoint = (EndpointRegistry)command.Endpoint;
            EndpointDB known = command.CommandType == ReconcileCommand.Type.COMMAND_UPDATE_ENDPOINT_NEW ? (EndpointDB)command.ArgService : endpoint.AttachedEndpointDB;
            string userName = endpoint.ServiceNameByUser;
            if (!string.IsNullOrWhiteSpace(userName) && !userName.Equals(known.Parent.Name))
            {
                if (!known.Parent.MayChangeNameTo(userName))
                {
                    command.LastError = known.Parent.LastError;
                    return false;
                }
                known.Parent.Name = userName;
            }
            ReconcileCommand.CopyRegistryData(endpoint, known);
            if (!endpoint.IsAttached)
                endpoint.AttachToEndpointDB(known);
            ReconcileCommand.LinkCascades(endpoint);
            return true;
        }

        /// <summary>
        /// A new use becomes a runtime consume (with the source URL as its info URL); a deleted use
        /// removes the consume.
        /// </summary>
        private bool executeUse(ReconcileCommand command)
        {
            EndpointDB endpoint = command.DbEndpoint;
            if (endpoint == null || command.ArgApplication == null)
            {
                command.LastError = "The endpoint or the consuming application is not in the database.";
                return false;
            }
            if (DeletedUseCommands.Contains(command))
            {
                foreach (LinkEntity link in endpoint.ConsumedBy.FindAll(l => l.Consumer == command.ArgApplication))
                    link.Delete();
                return true;
            }
            LinkEntity use = SoaBrowser.AddRuntimeUse(command.ArgApplication, endpoint, command.PolicySource);
            if (command.SourceURL.Length > 0)
                use.InfoURL = command.SourceURL;
            return true;
        }
        /// <summary>
        /// Starts a registry load afresh: nothing is known of the database endpoints and nothing
        /// is to be deleted.
        /// </summary>
        public void InitializeConflate()
        {
            DbEndpoints = new List<EndpointDB>();
            EndpointsToDelete = new List<EndpointDB>();
        }

        public void purgeExecutedCommands()
        {
            m_executedCommands.Clear();
        }

        public void PurgePendingCommands()
        {
            PendingCommands.Clear();
        }
        /// <summary>
        /// Drops the candidate new and deleted uses, so that a new resolution starts afresh.
        /// </summary>
        public void PurgePolicyCommands()
        {
            NewUseCommands.Clear();
            DeletedUseCommands.Clear();
        }
        /// <summary>
        /// The mediated database endpoints of the domain before the merge; the merge takes out
        /// those it matches with registry endpoints, the rest are gone from the registry.
        /// </summary>
        public List<EndpointDB> DbEndpoints { get; private set; } = new List<EndpointDB>();

        public void RetrieveAllDbEndpoints()
        {
            DbEndpoints = SoaBrowser.AllServiceDomains.Find(d => d.Reconciler == this)?.AllMediatedEndpoints ?? new List<EndpointDB>();
        }
    }
}
