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
        public void AddToPendingCommands(List<ReconcileCommand> p0) { throw new NotImplementedException("gap"); }
        public List<ReconcileCommand> DeletedUseCommands { get; set; }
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
        public List<ReconcileCommand> NewUseCommands { get; set; }
        public List<ReconcileCommand> PendingCommands { get; set; }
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
        public void AddDeletedUse(EndpointDB p0, LinkEntity p1) { throw new NotImplementedException("gap"); }
        public ReconcileCommand AddNewUse(EndpointEntity p0, ApplEntity p1, SourcePolicy p2) { throw new NotImplementedException("gap"); }
        public IEnumerable<ReconcileCommand> ExecutedCommands { get; set; }
        public void ExecutePendingCommands() { throw new NotImplementedException("gap"); }
        public void ExecuteSingleCommand(ReconcileCommand p0) { throw new NotImplementedException("gap"); }

        /// <summary>
        /// Starts a registry load afresh: nothing is known of the database endpoints and nothing
        /// is to be deleted.
        /// </summary>
        public void InitializeConflate()
        {
            DbEndpoints = new List<EndpointDB>();
            EndpointsToDelete = new List<EndpointDB>();
        }
        public void purgeExecutedCommands() { throw new NotImplementedException("gap"); }
        public void PurgePendingCommands() { throw new NotImplementedException("gap"); }
        public void PurgePolicyCommands() { throw new NotImplementedException("gap"); }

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
