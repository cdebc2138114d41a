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
        public void AddEndpointsToDelete(List<EndpointDB> p0) { throw new NotImplementedException("gap"); }
        public void AddToPendingCommands(List<ReconcileCommand> p0) { throw new NotImplementedException("gap"); }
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
        public bool Merge(List<EndpointRegistry> p0, bool p1) { throw new NotImplementedException("gap"); }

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
        public IEnumerable<ReconcileCommand> ExecutedCommands { get; set; } = new List<ReconcileCommand>();
        public void ExecutePendingCommands() { throw new NotImplementedException("gap"); }
        public void ExecuteSingleCommand(ReconcileCommand p0) { throw new NotImplementedException("gap"); }
        public void InitializeConflate() { throw new NotImplementedException("gap"); }
        public void purgeExecutedCommands() { throw new NotImplementedException("gap"); }
        public void PurgePendingCommands() { throw new NotImplementedException("gap"); }

        /// <summary>
        /// Drops the candidate new and deleted uses, so that a new resolution starts afresh.
        /// </summary>
        public void PurgePolicyCommands()
        {
            NewUseCommands.Clear();
            DeletedUseCommands.Clear();
        }
        public void RetrieveAllDbEndpoints() { throw new NotImplementedException("gap"); }
    }
}
