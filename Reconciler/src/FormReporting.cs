/*
 * Turns the loaded model into several kinds of output: local report files, reports built on the
 * server through two HTTP GET calls to the configured publishing API, an upload of the saved
 * database, plain-text endpoint lists in a SpecialReports folder, and .xlsx tables that pair
 * providers with consumers. Both publishing paths first pass through checkVerify, which refuses
 * while the database has unsaved changes and otherwise offers to inspect inconsistencies;
 * m_needsVerify keeps a confirmed pass until RequireVerification or a blocked save sets it again.
 * Every text export follows getWriter, then writeAllEndpoints, then closeWriter, in that order.
 * Each table is built in two steps: a get method defines the columns and a fill method adds rows
 * by position. A fill method returns null on any exception, and writeExcel treats null as nothing
 * to write.
 */
using Microsoft.Web.WebView2.Core;
using SoaScapeLib;
using SoaScapeRep;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Versioning;
using System.Security.Principal;
using System.Windows.Forms;

using Entity         = SoaScapeLib.Entity;
using SoaEntity      = SoaScapeLib.SoaEntity;
using ApplEntity     = SoaScapeLib.ApplEntity;
using AgentEntity    = SoaScapeLib.AgentEntity;
using BusUnitEntity  = SoaScapeLib.BusinessUnitEntity;
using ServiceEntity  = SoaScapeLib.ServiceEntity;
using LinkEntity     = SoaScapeLib.LinkEntity;
using EndpointEntity = SoaScapeLib.EndpointEntity;
using ServiceDomain  = SoaScapeLib.ServiceDomainEntity;
using IntermedEntity = SoaScapeLib.IntermediaryEntity;

using DbComparator = SoaScapeLib.DbComparator;
using UtilExcel    = SoaScapeLib.UtilExcel;
using NetUtil      = SoaScapeLib.NetUtil;

using SoaScapeReg;
using SoaGui;


namespace Reconciler
{
    [SupportedOSPlatform("windows")]

    /// <summary>
    /// Control for Reporting related features - for finalizing, reporting, and publishing the SoaScape model.
    /// </summary>
    public partial class FormReporting : FormRoot  //Form
    {
      
        // Suppress access to any Registry - that is, no auto-loading:
        public override bool RequiresServiceDomains => false;
        public override bool RequiresRegistryAccess => false;
        public override bool RequiresRegistryLoaded => false;

        //=============================================================================

        bool   m_activated;
        /// <summary>
        /// Set to the folder picked when the file-system menu item is checked, and reset to empty
        /// when that pick is cancelled or empty.
        /// </summary>
        string m_registryRoot = "";         // for debugging SoaScape publishing to registry (DIR instead of API)
        /// <summary>
        /// Starts true, so the first publish always runs the inconsistency check. checkVerify
        /// clears it only after the user confirms publishing at the second prompt. It is set back
        /// to true whenever a save is still pending or RequireVerification is called.
        /// </summary>
        bool   m_needsVerify  = true;
        /// <summary>
        /// Takes one argument, the request URL that failed in makeRemoteReports, so the log shows
        /// which of the two server calls went wrong.
        /// </summary>
        const string errMsgGet = "Failed to create reports ({0}).";

        //=============================================================================

        //-----------------------------------------------------------------------------

        /// <summary>
        /// Constructor.
        /// </summary>
        public FormReporting()
        {
            // Builds only the designer layout. The per-domain submenus under the endpoints menu
            // are added later, on the first activation.
            InitializeComponent();
        }

        //-----------------------------------------------------------------------------

        public override ToolStripItem GetDbSaveButton()
        {
            // Hands the SAVE toolbar button to the base form. This form also refreshes that same
            // button through Unifier.ShowStatusDbButton after saving, verifying and each
            // activation.
            return toolSaveDB;
        }

        //-----------------------------------------------------------------------------

        void databaseSaveNeeded(bool needed)
        {
            // The shared flag is recorded before the button is repainted. In the opposite order,
            // the button would show the previous state.
            Unifier.DatabaseSaveNeeded(needed);
            Unifier.ShowStatusDbButton(toolSaveDB);
        }

        //-----------------------------------------------------------------------------

        public override void InformSomeChangeApplied()
        {
            // Marks the database as unsaved before the change is announced to other windows, so
            // checkVerify refuses to publish until a save has been done.
            databaseSaveNeeded(true);
            Unifier.PropagateChange(this, ModelEvent.All);
        }

        /// <summary>
        /// A change made in any window asks for a fresh check before the next publishing.
        /// </summary>
        public void RequireVerification()
        {
            // Makes the next checkVerify run the inconsistency summary again, even if publishing
            // was already confirmed once.
            m_needsVerify = true;
        }

        //-----------------------------------------------------------------------------

        /// <summary>
        /// Generate SoaScape reports locally (in the local directory)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void toolMakeLocalReports_Click(object sender, EventArgs e)
        {
            // One try covers all four writing stages. An exception in any stage skips the later
            // stages and shows a message box, and the finally block always restores the cursor.
            try
            {
                //1. Validate the local directory:
                string path = getLocalReportsDirPath();
                // getLocalReportsDirPath returns null when the user declines to continue and an
                // empty string when the folder dialog is cancelled. Both cases stop here before
                // anything is written.
                if (string.IsNullOrWhiteSpace(path))
                    return;

                //2. make reports:
                Cursor.Current = Cursors.WaitCursor;
                // The translations file is expected inside the report folder itself, so a path of
                // C:\Reports gives C:\Reports\Translations.xml. getLocalReportsDirPath has already
                // removed any trailing backslash, so the separator is not doubled.
                ReportUtil reportUtil = new ReportUtil(path, path + "\\Translations.xml");
                // The registry URL is set only while a registry connection exists. Without one,
                // reportUtil keeps whatever value it starts with.
                if (RegistryAccessor.CurrentRegistry != null)
                    reportUtil.RegistryURL = RegistryAccessor.CurrentRegistry.Url;
                SoaScapeAuth authInfo = ((Form1)SoaGui.FsB.MasterForm).RegistryAuthentication;
                // Integrated authentication sends the Windows identity; otherwise the stored
                // domain, user and password go out as basic credentials (none without a registry connection).
                if (authInfo?.IntegratedAuth == true)
                {
                    reportUtil.UseWindowsAuthentication = true;
                }
                else if (authInfo != null)
                {
                    bool passwEncrypted;
                    // GetPassword also reports through its out flag whether the stored value was
                    // encrypted. The returned string is passed to SetBasicAuthentication without
                    // further handling.
                    string passw = authInfo.GetPassword(out passwEncrypted);
                    reportUtil.SetBasicAuthentication(authInfo.Domain, authInfo.UserId, passw);
                }
                reportUtil.DEBUG = false;
                // A false result only triggers the notices below. The dependency, property and
                // description stages still run afterwards.
                bool ok = reportUtil.WriteReports(null, "", null, false, true, false, true); //default: do not allow multiple offerings
                Cursor.Current = Cursors.Default;
                // This line is logged whether or not the write succeeded. When ok is false, the
                // error notice and the last error follow it.
                OutputLog.LOG_TIME("SoaScape reports written to: " + path, OutputLog.LOG_TYPE.INFO);
                if (!ok)
                {
                    OutputLog.LOG_NOTIFY("There were errors! Check the logfile in " + path + "\\log", OutputLog.LOG_TYPE.INFO);
                    if(!string.IsNullOrWhiteSpace(reportUtil.LastError))
                        OutputLog.LOG("Last Error: " + reportUtil.LastError, OutputLog.LOG_TYPE.INFO);
                }

                // write dependency files:
                ReportDataStruct dataReport = new ReportDataStruct(path);
                // The same dataReport instance serves the dependency, property and description
                // writes. Each result is checked straight after its own call, and LastError is
                // read at that moment.
                bool okDep = dataReport.WriteDependencies();
                OutputLog.LOG_TIME("Dependency files (JSON)  written to: " + path, OutputLog.LOG_TYPE.INFO);
                if (!okDep)
                {
                    OutputLog.LOG_NOTIFY("There were errors! Check the logfile in " + path + "\\log", OutputLog.LOG_TYPE.INFO);
                    if (!string.IsNullOrWhiteSpace(dataReport.LastError))
                        OutputLog.LOG("Last Error: " + dataReport.LastError, OutputLog.LOG_TYPE.INFO);
                }

                // write property files:
                bool okPrp = dataReport.WriteProperties();
                // Each of the three data writes is logged and checked on its own, so a failed
                // property write does not stop the description files.
                OutputLog.LOG_TIME("Property files (JSON)  written to: " + path, OutputLog.LOG_TYPE.INFO);
                if (!okPrp)
                {
                    OutputLog.LOG_NOTIFY("There were errors! Check the logfile in " + path + "\\log", OutputLog.LOG_TYPE.INFO);
                    if (!string.IsNullOrWhiteSpace(dataReport.LastError))
                        OutputLog.LOG("Last Error: " + dataReport.LastError, OutputLog.LOG_TYPE.INFO);
                }

                // write description files:
                bool okDsc = dataReport.WriteDescriptions(null, false, false);
                // The arguments null, false, false are passed directly to WriteDescriptions. Its
                // result is handled exactly like the two writes before it.
                OutputLog.LOG_TIME("Description files (txt)  written to: " + path, OutputLog.LOG_TYPE.INFO);
                if (!okDsc)
                {
                    OutputLog.LOG_NOTIFY("There were errors! Check the logfile in " + path + "\\log", OutputLog.LOG_TYPE.INFO);
                    if (!string.IsNullOrWhiteSpace(dataReport.LastError))
                        OutputLog.LOG("Last Error: " + dataReport.LastError, OutputLog.LOG_TYPE.INFO);
                }
             }
            catch (Exception ex)
            {
                // The message shows the outer exception's message and, if present, the message of
                // the first inner exception. Exceptions nested deeper are not shown.
                string msg = ">>INTERNAL ERROR:  \r\n " + ex.Message;
                if (ex.InnerException != null)
                    msg = msg + " >> " + ex.InnerException.Message;
                MessageBox.Show(msg, "Could not create local reports!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Runs on every exit, including the early return for an empty path, so the wait
                // cursor never stays on.
                Cursor.Current = Cursors.Default;
            }
        }

        //-----------------------------------------------------------------------------
        // Form Load:
        void FormReporting_Load(object sender, EventArgs e)
        {
            // The database name is read once, when the form loads. A database opened later is not
            // reflected in this label.
            labelDbName.Text = "DB: " + SoaBrowser.DatabaseName;

            // Here we want all menu items, also deactivated ones:
            ((FormRoot)SoaGui.FsB.MasterForm).CopySoaScapeMenuItems(this, soascapeButton, menuSoaScape_Click, true);
        }

        /// <summary>
        /// The master form attaches this handler to the menu items it copies into soascapeButton.
        /// Each click goes to the base class MenuSoaScapeClick with the original sender and
        /// arguments.
        /// </summary>
        void menuSoaScape_Click(object sender, EventArgs e)
        {
            MenuSoaScapeClick(sender, e);
        }

        //-----------------------------------------------------------------------------
        // Is verification needed?
        // 2025-06-13: Verify DB Publishing:
        bool checkVerify(bool reportsWarning=false)

        {
            // Unsaved changes block publishing outright. The upload sends the database file on
            // disk, which would not yet hold them, and the flag is set so a full check follows
            // once the user has saved.
            if (Unifier.DatabaseNeedsSave)
            {
                FsB.INFORM_WARNING("Save the database first!");
                m_needsVerify = true;
                return false;
            }
            // Once publishing has been confirmed, later calls skip all prompts until the flag is
            // set again.
            if (!m_needsVerify)
                return true;

            // A false summary means nothing needs attention, and publishing goes ahead without
            // asking.
            if (!Unifier.SummarizeInconsitencies())
                return true;

            // Only makeRemoteReports passes true. This adds a line to both prompts asking whether
            // the database has been published.
            string warningExtra = reportsWarning ? "\r\n\r\n(Have you published the database?)\r\n" : "";
            // Three outcomes: Cancel aborts. No publishes as is but leaves m_needsVerify true, so
            // the question comes back next time. Yes runs the correction dialog.
            DialogResult res = FsB.PROMPT("There are possible inconsistencies." + warningExtra + "\r\nInspect and correct?",
                                            MessageBoxButtons.YesNoCancel);
            if (res == DialogResult.Cancel)
                return false;     //don't bother publishing!
            if (res == DialogResult.No)
                return true;      //bother publishing as is

            // After correcting, the summary is taken again. If it is now clean, publishing
            // proceeds, but m_needsVerify stays true.
            Unifier.CorrectInconsitencies(this);
            if (!Unifier.SummarizeInconsitencies())
                return true;

            // Inconsistencies remain, so a second yes/no decides. Only Yes clears m_needsVerify,
            // and No aborts.
            res = FsB.PROMPT("Do you want to proceed with publishing?" + warningExtra, MessageBoxButtons.YesNo);

            if (res == DialogResult.Yes)
            {
                m_needsVerify = false;          // prevent a second verification
                return true;
            }
            
            return false;
        }

        //-----------------------------------------------------------------------------

        private void toolPublishDatabase_Click(object sender, EventArgs e)
        {
            publishDatabase();
        }

        //-----------------------------------------------------------------------------

        private void publishDatabase()
        {
            // Blocks publishing when the model came from a registry entity but no registry
            // connection is active. With no registry entity at all, the check passes even without
            // a connection.
            if (SoaBrowser.CurrentRegistryEntity != null && SoaScapeReg.RegistryAccessor.CurrentRegistry == null)
            {
                FsB.INFORM("You are not connected to the API Registry, cannot publish.");
                return;
            }
            // The plain check, without the reminder about publishing the database.
            if (!checkVerify())
                return;

            // The upload reads the saved file named by DatabaseName. checkVerify has already
            // returned false if changes were still unsaved.
            string pathDb  = SoaBrowser.DatabaseName;

            string api = Properties.Settings.Default.PublishingApi;
            // Makes the base address end with '/' so the relative parts used later attach
            // correctly. For example, a base ending in /api becomes /api/. An empty PublishingApi
            // setting makes Last() throw, so the setting must hold a value.
            if (api.Last() != '/')
                api = api + '/';

            DbComparator dbComparator = new DbComparator();
            // UploadDatabase gets the master form's registry credentials, and its boolean result
            // decides which of the two log lines is written.
            if (dbComparator.UploadDatabase(pathDb, api, true, ((Form1)SoaGui.FsB.MasterForm).RegistryAuthentication))
                OutputLog.LOG("Database published");
            else
                OutputLog.LOG("Database publishing failed");
        }

        //-----------------------------------------------------------------------------

        private void toolMakeRemoteReports_Click(object sender, EventArgs e)
        {
            makeRemoteReports();
        }

        //-----------------------------------------------------------------------------

        private void makeRemoteReports()
        {
            // The same connection guard as in publishDatabase.
            if (SoaBrowser.CurrentRegistryEntity != null && SoaScapeReg.RegistryAccessor.CurrentRegistry == null)
            {
                FsB.INFORM("You are not connected to the API Registry, cannot publish.");
                return;
            }
            // Passing true adds the publish-the-database reminder to the verification prompts.
            if (!checkVerify(true))
                return;

            string api = Properties.Settings.Default.PublishingApi;
            if (api.Last() != '/')
                api = api + '/';

            // The two requests go to the same control endpoint and differ only in idx: 1 builds
            // the reports and 2 builds the dependency files, in that order.
            string apiReports = api + "control/CreateReports?idx=1";
            string apiDependencies  = api + "control/CreateReports?idx=2";

            OutputLog.LOG_TIME("Started writing SoaScape Reports");

            // The wait cursor is set before the try block, and the finally block resets it on
            // every path.
            Cursor.Current = Cursors.WaitCursor;

            // Declared outside the try so the finally block can dispose it. If creating it throws,
            // it is still null, which is why the finally uses ?. to dispose it.
            HttpClient httpClient = null;
            try
            {
                string response = "";
                SoaScapeAuth authInfo = ((Form1)SoaGui.FsB.MasterForm).RegistryAuthentication;
                httpClient= NetUtil.GetHttpClient(api, authInfo, false, "*/*");
                // One status object serves both requests, and its Response is read right after
                // each call.
                SoaScapeLib.AsyncStatus stat = new SoaScapeLib.AsyncStatus();

                // write reports:
                if (!NetUtil.Get(apiReports, httpClient, stat))
                    OutputLog.LOG_NET_STATUS(string.Format(errMsgGet, apiReports), stat);

                // A failed GET is only logged. The response text is still read, shown and logged,
                // and the second request still follows.
                response = stat.Response.AsStandardText();
                MessageBox.Show("Server responded: " + response, "SoaScape reports publishing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                OutputLog.LOG_TIME("SoaScape reports published, server responded with: " + response);

                // write dependency files:
                if (!NetUtil.Get(apiDependencies, httpClient, stat))
                    OutputLog.LOG_NET_STATUS(string.Format(errMsgGet, apiDependencies), stat);

                // The same status object now holds the result of the second request.
                response = stat.Response.AsStandardText();
                MessageBox.Show("Server responded: " + response, "SoaScape dependencies publishing", MessageBoxButtons.OK, MessageBoxIcon.Information);
                OutputLog.LOG_TIME("SoaScape dependencies published, server responded with: " + response);
            }
            catch (Exception ex)
            {
                // The same outer-plus-first-inner message format as for local reports.
                string msg = ">>INTERNAL ERROR:  \r\n " + ex.Message;
                if (ex.InnerException != null)
                    msg = msg + " >> " + ex.InnerException.Message;
                MessageBox.Show(msg, "Could not create remote reports!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Disposed on every path, including after an exception thrown by either request.
                httpClient?.Dispose();
                Cursor.Current = Cursors.Default;
            }
        }

        //-----------------------------------------------------------------------------

        private void writeExcel(string path, DataTable dt)
        {
            // A null table comes from a fill method that failed. It is skipped without creating a
            // file and without the closing log line.
            if (dt == null)
                return;

            OutputLog.LOG("Writing EXCEL file " + path);
            
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // SaveDataAndExit reports failure through its return value and reason. The reason
                // is shown as a warning instead of being thrown.
                UtilExcel ue = new UtilExcel();
                string reason;
                if (!ue.SaveDataAndExit(path, dt, out reason))
                    FsB.INFORM_WARNING(reason);
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Writing EXCEL file " + path, ex);
            }
            finally
            {
                // This is in the finally block, so the written line is logged even after an
                // exception or a failure reported by SaveDataAndExit.
                OutputLog.LOG_TIME("EXCEL file " + path + " written");
                Cursor.Current = Cursors.Default;
            }
        }

        //-----------------------------------------------------------------------------

        private DataTable getServices2ConsumersDT()
        {
            // new data table:
             DataTable dt = new DataTable("tab1");
             // The column order here must match the i++ sequence in fillServices2ConsumersDT():
             // ten columns, indexes 0 to 9.
             dt.Columns.Add("Owner");
             dt.Columns.Add("Composite");
             dt.Columns.Add("Application");
             dt.Columns.Add("Version");
             dt.Columns.Add("Service");
             dt.Columns.Add("ServiceVersion");
             dt.Columns.Add("Owner_Consumer");
             dt.Columns.Add("ConsumingComposite");
             dt.Columns.Add("ConsumingApp");
             dt.Columns.Add("ConsumingAppVersion");

             return dt;
        }

        //-----------------------------------------------------------------------------

        private DataTable fillServices2ConsumersDT()
        {
            // Logged before the try, so it also appears when building the table fails.
            OutputLog.LOG("Creating Services to Consumers Data Table");
            try
            {
                // new data table:
                DataTable dt = getServices2ConsumersDT();
   
             // fill it:
                foreach (OrgEntity org in SoaBrowser.AllOrganizations)
                {
                    // Walks organization, business unit, application, its originated deployed
                    // versions, their services, and each consuming application. That gives one row
                    // per service and consumer pair, so a service with no consumers adds no row
                    // and one with three consumers adds three.
                    foreach (BusUnitEntity bu in org.BusinessUnits)
                    {
                        foreach (ApplEntity appl in bu.Applications)
                        {
                            foreach (ApplEntity deplAppl in appl.Originated)
                            {
                                foreach (ServiceEntity dSrv in deplAppl.Services)
                                {
                                    foreach (ApplEntity cons in dSrv.ConsumedByApplications)
                                    {
                                        DataRow dr = dt.NewRow();
                                        int i = 0;
                               var c1 = appl.Composite;
                               var c2 = cons.Composite;

                               // The composite name is written only when a composite exists and is
                               // not redundant. Otherwise the cell is an empty string.
                               string s1 = (c1 != null && !c1.IsRedundant) ? c1.Name : "";
                               string s2 = (c2 != null && !c2.IsRedundant) ? c2.Name : "";

                               // Each assignment moves i forward, so columns are filled by
                               // position in schema order. A new column needs its assignment
                               // inserted at the matching place.
                               dr[dt.Columns[i++]] = bu.BusinessOwner;    //"Owner"
                               dr[dt.Columns[i++]] = s1;
                               dr[dt.Columns[i++]] = appl.Name;
                               dr[dt.Columns[i++]] = deplAppl.Version;
                               dr[dt.Columns[i++]] = dSrv.Name;
                               dr[dt.Columns[i++]] = dSrv.Version;
                               // The consumer's owner comes from the consumer's own business unit,
                               // not from the unit being walked.
                               dr[dt.Columns[i++]] = cons.BusinessUnit.BusinessOwner;    //"Owner"
                               dr[dt.Columns[i++]] = s2;
                               dr[dt.Columns[i++]] = cons.Name;
                               dr[dt.Columns[i++]] = cons.Version;

                               // The row is added only after all ten cells are set. An exception
                               // partway through leaves it out, and then the whole table is
                               // dropped by the catch.
                               dt.Rows.Add(dr);
                           }
                       }
                   }
                }
            }
         }
                OutputLog.LOG("Data Table Created");
                return dt;
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Creating Services to Consumers Data Table", ex);
                // Any exception discards the rows built so far and returns null, which writeExcel
                // skips.
                return null;
            }
        }

        //-----------------------------------------------------------------------------

        private DataTable getConsumers2ServicesDT()
        {
            // new data table:
            DataTable dt = new DataTable("tab1");
            // Same layout as the services table, but the right half now describes the providing
            // application.
            dt.Columns.Add("Owner");
            dt.Columns.Add("Composite");
            dt.Columns.Add("Application");
            dt.Columns.Add("Version");
            dt.Columns.Add("ConsumedService");
            dt.Columns.Add("ServiceVersion");
            dt.Columns.Add("Owner_Provider");
            dt.Columns.Add("ProvidingComposite");
            dt.Columns.Add("ProvidingApp");
            dt.Columns.Add("ProvidingAppVersion");

            return dt;
        }

      //-----------------------------------------------------------------------------

         private DataTable fillConsumers2ServicesDT()
        {
            OutputLog.LOG("Creating Consumers to Services Data Table");
           try
            {
                // new data table:
                DataTable dt = getConsumers2ServicesDT();
                              
                // fill it:
                foreach (OrgEntity org in SoaBrowser.AllOrganizations)
                {
                    foreach (BusUnitEntity bu in org.BusinessUnits)
                    {
                        foreach (ApplEntity appl in bu.Applications)
                        {
                            // get all consumed services of the deployed application in the deployer's realm:
                            foreach (ApplEntity deplAppl in appl.Originated)
                            {
                                // One row per consumed service of each deployed version. The
                                // provider is the application version behind the service.
                                foreach (ServiceEntity cSrv in deplAppl.ConsumedServices)
                                {
                                    DataRow dr = dt.NewRow();
                                    int i = 0;
                                    ApplEntity    pAppl = cSrv.ApplicationVersion;
                                    // The provider's composite comes from its origin application,
                                    // while the name and version written come from the deployed
                                    // version pAppl.
                                    ApplEntity    oAppl = pAppl.OriginAppl;
                                    
                                    var c1   = appl.Composite;
                                    var c2   = oAppl.Composite;
                                    
                                    string s1 = (c1 != null && !c1.IsRedundant) ? c1.Name : "";
                                    string s2 = (c2 != null && !c2.IsRedundant) ? c2.Name : "";
                              
                                    dr[dt.Columns[i++]] = bu.BusinessOwner;    //"Owner"
                                    dr[dt.Columns[i++]] = s1;
                                    dr[dt.Columns[i++]] = appl.Name;
                                    dr[dt.Columns[i++]] = deplAppl.Version;
                                    dr[dt.Columns[i++]] = cSrv.Name;
                                    dr[dt.Columns[i++]] = cSrv.Version;
                                    // The provider owner is read from pAppl's own business unit.
                                    dr[dt.Columns[i++]] = pAppl.BusinessUnit.BusinessOwner; // BusUnitEntity.BusinessOwner
                                    dr[dt.Columns[i++]] = s2;
                                    dr[dt.Columns[i++]] = pAppl.Name;
                                    dr[dt.Columns[i++]] = pAppl.Version;

                                    dt.Rows.Add(dr);
                                }
                            }
                        }
                    }
                }
                OutputLog.LOG("Data Table Created");
                // Returned unsorted, in the order the walk produced.
                return dt;
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Creating Consumers to Services Data Table", ex);
                return null;
            }
        }

        //-----------------------------------------------------------------------------

        // Different version of the same consumers2services Table:

        private DataTable getConsumers2ServicesDT_Dom(bool showProtected)      
        {
            // new data table:
            DataTable dt = new DataTable("tab1");
            // The set of columns depends on showProtected: six columns without it, eight with it.
            // Consumer_Addresses comes after Consumer and Protected_Endpoint after Path, and the
            // fill method must add cells under the same flag at the same positions.
            dt.Columns.Add("Consumer");        
            if (showProtected)
                dt.Columns.Add("Consumer_Addresses");        
            dt.Columns.Add("Consumer_Admins");        

            dt.Columns.Add("Service");
            dt.Columns.Add("Path");
            if (showProtected)
                dt.Columns.Add("Protected_Endpoint");
            dt.Columns.Add("Provider");
            dt.Columns.Add("Provider_Admins");

            return dt;
        }

        /// <summary>
        /// This overload builds one table per service domain from runtime links, not from the
        /// organization tree.
        /// </summary>
        private DataTable fillConsumers2ServicesDT(ServiceDomain dom, bool showProtected=false)
        {
            // Reads dom.Name before the try, so a null domain throws here instead of being caught.
            OutputLog.LOG("Creating Consumers to Services Data Table for " + dom.Name);
            try
            {
                // new data table:
                DataTable dt = getConsumers2ServicesDT_Dom(showProtected);
                
                // fill it:
                foreach (LinkEntity l in SoaBrowser.AllRuntimeLinks.FindAll(l => l.ConsumedEndpoint.ServiceDomain == dom))
                {
                    var c = l.ConsumedEndpoint;
                    // Links whose consumed endpoint has no parent are skipped, because the service
                    // and the provider are both taken from that parent.
                    if (c.Parent == null)
                    {
                        continue;
                    }

                    // The service is the parent's origin service, and the provider is the
                    // endpoint's grandparent.
                    ServiceEntity s = c.Parent.OriginService;
                    ApplEntity    consumer = l.Consumer;
                    ApplEntity    provider = c.Parent.Parent;

                    DataRow dr = dt.NewRow();
                    int i = 0;

                    // Applications appear in the qualified form built by getApplicationName, which
                    // also serves as the sort key below.
                    dr[dt.Columns[i++]] = getApplicationName(consumer);         //Consumer as path
                    if (showProtected)
                        dr[dt.Columns[i++]] = consumer.Host != null ? consumer.Host.AddressesString(", ") : "";
                    dr[dt.Columns[i++]] = consumer.Application.GetAdminsList(" ");    //Consumer_Admins

                    dr[dt.Columns[i++]] = s.NameAndVersion;
                    // The cell holds the intermediary name in angle brackets, then a space and the
                    // resolution path. For example, intermediary GW and path /a give <GW> /a.
                    dr[dt.Columns[i++]] = "<" + c.Intermediary.Name + "> " + c.ResolutionPath;

                    if (showProtected)
                        dr[dt.Columns[i++]] = c.ProtectedEndpoint;              //new in "protected" version
                    dr[dt.Columns[i++]] = getApplicationName(provider);         //Provider as path
                    dr[dt.Columns[i++]] = provider.Application.GetAdminsList(" ");    //Provider_Admins

                    dt.Rows.Add(dr);
                }
                // Sorted by Consumer, then Service, then Provider. An empty table is returned
                // unchanged because CopyToDataTable throws on a sequence with no rows.
                DataTable sorted = dt.Rows.Count == 0 ? dt : dt.AsEnumerable().OrderBy(r => r.Field<string>("Consumer")).ThenBy(r => r.Field<string>("Service")).ThenBy(r => r.Field<string>("Provider")).CopyToDataTable();
                OutputLog.LOG("Data Table Created");
                return sorted;
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Creating Consumers to Services Data Table for " + dom.Name, ex);
                return null;
            }
        }

        //-----------------------------------------------------------------------------

        private DataTable getServices2ConsumersDT_Dom(bool showProtected)
        {
            // new data table:
            DataTable dt = new DataTable("tab1");
            // Mirrors the consumer-first schema with the provider first. The column counts are the
            // same: six, or eight with showProtected.
            dt.Columns.Add("Provider");
            if (showProtected)
                dt.Columns.Add("Provider_Addresses");
            dt.Columns.Add("Provider_Admins");
            
            dt.Columns.Add("Service");
            dt.Columns.Add("Path");
               if (showProtected)
                dt.Columns.Add("Protected_Endpoint");
            dt.Columns.Add("Consumer");
            dt.Columns.Add("Consumer_Admins");            

            return dt;
        }

        /// <summary>
        /// The same link filter and null-parent skip as the consumer-first overload, with cells
        /// written provider first.
        /// </summary>
        private DataTable fillServices2ConsumersDT(ServiceDomain dom, bool showProtected = false)
        {
            OutputLog.LOG("Creating Consumers to Services Data Table for " + dom.Name);

            try
            {
                // new data table:
                DataTable dt = getServices2ConsumersDT_Dom(showProtected);

                // fill it:
                foreach (LinkEntity l in SoaBrowser.AllRuntimeLinks.FindAll(l => l.ConsumedEndpoint.ServiceDomain == dom))
                {
                    var c = l.ConsumedEndpoint;
                    if(c.Parent==null)
                    {
                        continue;
                    }

                    ServiceEntity s = c.Parent.OriginService;
                    ApplEntity consumer = l.Consumer;
                    ApplEntity provider = c.Parent.Parent;

                    DataRow dr = dt.NewRow();
                    int i = 0;

                    dr[dt.Columns[i++]] = getApplicationName(provider);         //Provider as path
                     if (showProtected)
                        dr[dt.Columns[i++]] = provider.Host != null ? provider.Host.AddressesString(", ") : "";
                     dr[dt.Columns[i++]] = provider.Application.GetAdminsList(" ");    //Provider_Admins

                    dr[dt.Columns[i++]] = s.NameAndVersion;
                    dr[dt.Columns[i++]] = "<" + c.Intermediary.Name + "> " + c.ResolutionPath;

                    if (showProtected)
                        dr[dt.Columns[i++]] = c.ProtectedEndpoint;              //new in "protected" version
                    dr[dt.Columns[i++]] = getApplicationName(consumer);         //Consumer as path
                    dr[dt.Columns[i++]] = consumer.Application.GetAdminsList(" ");    //Consumer_Admins

                    dt.Rows.Add(dr);
                }
                // Sorted by Provider, then Service, then Consumer. An empty table is returned as
                // is, for the same CopyToDataTable reason as above.
                DataTable sorted = dt.Rows.Count == 0 ? dt : dt.AsEnumerable().OrderBy(r => r.Field<string>("Provider")).ThenBy(r => r.Field<string>("Service")).ThenBy(r => r.Field<string>("Consumer")).CopyToDataTable();
                OutputLog.LOG("Data Table Created");
                return sorted;
            }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION("Creating Consumers to Services Data Table for " + dom.Name, ex);
                return null;
            }
        }

        //-----------------------------------------------------------------------------

        private string getApplicationName(ApplEntity deployedApplication)
        {
            // The name is built from the application behind the deployed version, while the
            // version and alias come from the deployed version itself.
            ApplEntity     a = deployedApplication.Application;
            var            c = a.Composite;
                           
            // The spaces around the brackets end up in the result, for example " [Pay] " for a
            // composite named Pay.
            string compositeString = (c!=null && !c.IsRedundant) ? " [" + c.Name + "] " : "";
            // With owner Fin, composite Pay, application Ledger and version 2.1, this gives Fin::
            // [Pay] Ledger(2.1). With alias L2 it gives Fin:: [Pay] Ledger(2.1, alias: L2), and
            // without a composite it gives Fin::Ledger(2.1).
            string f         = a.BusinessOwner + "::" + compositeString + a.Name  //fully qualified name as a path
                             + "(" + deployedApplication.Version  
                             + (string.IsNullOrWhiteSpace(deployedApplication.Alias) ? ")" : ", alias: " + deployedApplication.Alias + ")");
            
            // External applications get a leading Ω and a space in front of the qualified name.
            return (a.IsExternal ? "Ω " : "") + f;
       }

        //=============================================================================
        //=============================================================================

        void menuSettings_Click(object sender, EventArgs e)
        {
            // Shown modally and owned by this form, so this form cannot be used until the dialog
            // closes.
            Form dlg = new FormSettings();
            dlg.Owner = this;
            dlg.StartPosition = FormStartPosition.CenterScreen;
            dlg.ShowDialog();
        }

        //-----------------------------------------------------------------------------

        ServiceDomain getCurrentDomain()
        {
            return null;
        }

        //-----------------------------------------------------------------------------

        void menuAllMediatedEndpoints_Click(object sender, EventArgs e)
        {
            // Writes automatically named files into SpecialReports. With the split option checked
            // it writes one file per intermediary of each domain; otherwise it writes one file per
            // domain.
            foreach (ServiceDomain dom in SoaBrowser.AllServiceDomains)
            {
                if (menuCheckIntermediariesApart.Checked)
                {
                    foreach (IntermedEntity regObj in SoaBrowser.GetIntermediariesFor(dom))
                    {
                        string refString  = regObj.Name + "(" + dom.Name + ")";
                        // With the date option checked, a hyphen and an eight-digit year, month
                        // and day stamp follow the name, such as GW(Prod) plus that suffix.
                        string fileString = refString + (menuCheckTimeDate.Checked ? "-" + DateTime.Now.ToString("yyyyMMdd") : "");
                        // Passing a file base skips the save dialog and builds the file name from
                        // it.
                        StreamWriter writer = getWriter("", fileString);
                        writeAllEndpoints(writer, dom, regObj);
                        closeWriter(writer, "Endpoints of the intermediary: " + fileString + " written to: ");
                    }
                }
                else
                {
                    // In this branch the date stamp is appended with no hyphen, directly after the
                    // domain name.
                    string fileString = dom.Name + (menuCheckTimeDate.Checked ? DateTime.Now.ToString("yyyyMMdd") : "");
                    StreamWriter writer = getWriter("", fileString);
                    writeAllEndpoints(writer, dom);
                    closeWriter(writer, "Mediated endpoints of the service domain: " + dom.Name + " written to: ");
                }
            }
        }

        //-----------------------------------------------------------------------------

        private string getSpecialReportsDirPath()
        {
            // Builds the WorkDirectory path plus SpecialReports with exactly one backslash in
            // between. The result ends in a backslash, so callers append file names directly.
            string path = Properties.Settings.Default.WorkDirectory;
            if (path.EndsWith("\\"))
                path += "SpecialReports\\";
            else 
                path += "\\SpecialReports\\";

            // CreateDirectory creates any missing levels and does nothing if the folder already
            // exists.
            Directory.CreateDirectory(path);

            return path;
        }

        //-----------------------------------------------------------------------------

        string getLocalReportsDirPath()
        {
            // Validate the settings-defined directory:
            string path = Properties.Settings.Default.LocalReportsDir;
            // A non-empty but missing path asks whether to continue, and No returns null. An empty
            // setting skips that question and goes straight to the folder dialog.
            if (!Directory.Exists(path))
            {
                // If not exists ask for a change:
                if (!string.IsNullOrWhiteSpace(path) && 
                     SoaGui.FsB.PROMPT_WARNING("Local Reports Directory (Settings) not found: " + path + ". Continue?", MessageBoxButtons.YesNo)== DialogResult.No)
                    return null;

                // If select a different one and save it (or obtain empty string if cancel):
                using (var fd = new FolderBrowserDialog())
                {
                    fd.ShowNewFolderButton = false;
                    // Cancelling returns an empty string, which the caller treats the same as
                    // null.
                    if (fd.ShowDialog() != DialogResult.OK)
                        return "";

                    path = fd.SelectedPath;
                    if (!Directory.Exists(path))
                        return ""; 

                    // The chosen folder is stored and saved, so the next run uses it without
                    // asking.
                    Properties.Settings.Default.LocalReportsDir = path;
                    Properties.Settings.Default.Save();        //Remember it!
                }
            }
            // Removes one trailing backslash so callers can append a backslash and a file name
            // without doubling it.
            if (path.EndsWith("\\"))
                path = path.Substring(0, path.Length - 1);

            return path;
        }

        //-----------------------------------------------------------------------------

        StreamWriter getWriter(string titleText, string fileBase="")
        {
            FileInfo file;
            // Two modes: an empty fileBase opens a save dialog titled titleText, where cancelling
            // returns null. Otherwise the file goes into SpecialReports as fileBase plus .txt.
            if (string.IsNullOrWhiteSpace(fileBase))        //manual selection of the file name:
            {
                var fd = new SaveFileDialog();
                fd.Filter = "Text Files (*.txt)|*.txt|CSV Files (*.csv)|*.csv|All Files (*.*)|*.*";
                fd.Title = titleText;
                if (fd.ShowDialog() != DialogResult.OK)
                    return null;

                file = new FileInfo(fd.FileName);
            }
            else                                            // directory selection & auto file name:
            {
                if (!checkDirectoryExists(true))            // if directory not defined - warning-inform
                    return null;

                file = new FileInfo(getSpecialReportsDirPath() + fileBase + ".txt");
            }
            // CreateText opens the file for UTF-8 text, replacing any existing file of the same
            // name.
            return file.CreateText();
        }

        //-----------------------------------------------------------------------------

        void closeWriter(StreamWriter writer, string msg)
        {
            // The full path is taken from the writer's FileStream, so the log shows the real
            // location whichever way getWriter chose the file.
            string fileName = ((FileStream)writer.BaseStream).Name;
            OutputLog.LOG_TIME(msg + " " + fileName);
            writer.Close();
            writer.Dispose();
        }

        //-----------------------------------------------------------------------------

        void writeTopLineEndpoints(StreamWriter writer)
        {
            // Written once at the top of each file, before any endpoint rows.
            writer.WriteLine("businessUnit:providingApplication:service:serviceVersion:gateway:endpointId:endpointName [resolutionPath]");
        }

        //-----------------------------------------------------------------------------

        void writeAllEndpoints(StreamWriter writer, ServiceDomain dom, IntermedEntity interm=null)
        {
            writeTopLineEndpoints(writer);
            // scan all business units for deployed applications:
            string sep = ":";
            foreach (OrgEntity org in SoaBrowser.AllOrganizations)
            {
                foreach (BusUnitEntity bu in org.BusinessUnits)
                {
                    // For the home organization each business unit's name is used. For any other
                    // organization, the organization's name is used for all of its units.
                    string prefix = org.IsHomeOrganization ? bu.Name : org.Name;
                    foreach (ApplEntity a in bu.DeployedAppsInDomain(dom))
                    {
                        foreach (ServiceEntity s in a.MediatedDeployedServices)
                        {
                            foreach (EndpointEntity e in s.MediatedEndpts)
                            {
                                // When an intermediary is given, only its endpoints are written.
                                // The comparison is by reference.
                                if (interm != null && e.Intermediary != interm)
                                    continue;
                                // Fields are joined with colons, and the resolution path is added
                                // in square brackets after a space.
                                writer.WriteLine(prefix + sep + a.Name + sep + a.Version + sep + e.Intermediary.Name + sep + e.IntermediaryGivenId + sep + e.IntermediaryGivenName + " [" + e.ResolutionPath + "]");
                            }
                        }
                    }
                }
            }
        }

        //-----------------------------------------------------------------------------

        private void FormReporting_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, so log output goes to this form's Report Log tab and the
            // save button and registry indicator are refreshed.
            OutputLog.SET_TEXTBOX(textOutput);
            Unifier.ShowStatusDbButton(toolSaveDB);
            FsB.ShowRegistryLoaded(labelRegLoaded, SoaBrowser.IsRegistryLoaded);

            // Everything below runs only on the first activation, so domains added later do not
            // get menu entries.
            if(m_activated)
                return;                     // activate only when first loaded!
            m_activated = true;

            FsB.LoadFormLayoutFromSettings(this);

            // Each domain gets a submenu item tagged with the domain, and it holds one item per
            // intermediary tagged with that intermediary. The domain item carries the same click
            // handler, so a click on an intermediary arrives with that intermediary as the clicked
            // item.
            foreach (ServiceDomain dom in SoaBrowser.AllServiceDomains)
            {
                var argHandler = new ToolStripItemClickedEventHandler(menuEndpoints_DropDownItemClicked);

                var menuDomain = new ToolStripMenuItem();
                    menuDomain.Text = dom.Name;
                    menuDomain.Tag = dom;
                    menuDomain.DropDownItemClicked += argHandler;
                menuEndpoints.DropDownItems.Add(menuDomain);

                foreach (IntermedEntity re in SoaBrowser.GetIntermediariesFor(dom))
                {
                    var menuReg = new ToolStripMenuItem();
                        menuReg.Text = re.Name;
                        menuReg.Tag = re;
                    menuDomain.DropDownItems.Add(menuReg);
                }
            }

            Invalidate();

            // The verify button turns orange when inconsistencies exist and takes the inactive
            // colour otherwise. This is judged only at the first activation.
            bool change = Unifier.SummarizeInconsitencies();
            toolVerify.BackColor = change ? FsB.BackColorOrange : FsB.BackColorInactive;

        }

        //-----------------------------------------------------------------------------

        void menuEndpoints_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // At the endpoints level the clicked item is a domain item, and at the domain level it
            // is an intermediary item. Each is recognised by the exact type of its tag.
            var item = e.ClickedItem as ToolStripMenuItem;

            // exit if no tag:
            if (item.Tag == null)
                return;

            // if ServiceDomain, all endpoints of all Apps in it:
            if (item.Tag.GetType() == typeof(ServiceDomain))
            {
                var dom = item.Tag as ServiceDomain;
                // No file base is given, so a save dialog opens. Cancelling it returns null, which
                // ends the handler.
                StreamWriter writer = getWriter("Select file to write all endpoints of the Service Domain: " + dom.Name);
                if (writer == null)
                    return;
                writeAllEndpoints(writer, dom);
                closeWriter(writer, "Mediated endpoints of the service domain: " + dom.Name + " written to: ");
            }
            // else they belong to an Intermediary:
            else if (item.Tag.GetType() == typeof(IntermedEntity))
            {
                var interm = item.Tag as IntermedEntity;
                StreamWriter writer = getWriter("Select file to write all endpoints of the Intermediary: " + interm.Name);
                if (writer == null)
                    return;
                // The intermediary's own service domain supplies both the label and the domain
                // whose endpoints are filtered.
                string refString = interm.Name + "(" + interm.ServiceDomain.Name + ")";
                writeAllEndpoints(writer, interm.ServiceDomain, interm);
                closeWriter(writer, "Endpoints of the intermediary: " + refString + " written to: ");
            }
        }

        //-----------------------------------------------------------------------------

        private bool checkDirectoryExists(bool warning=false)
        {
            // Uses the same folder getter, which creates the folder first. A false result means it
            // still does not exist, and a warning is shown when asked for.
            string path = getSpecialReportsDirPath();
            if (!Directory.Exists(path))
            {
                if(warning)
                    FsB.INFORM_WARNING("Special Reports Directory does not exist (" + path + ").\r\n Select or create one!");
                return false;
            }
            return true;
        }

        //-----------------------------------------------------------------------------


        private void menuCheckIntermediariesApart_CheckedChanged(object sender, EventArgs e)
        {

        }

        //-----------------------------------------------------------------------------
        
        void toolSaveExcel_Click(object sender, EventArgs e)
        {
            // Read once here. The flag changes only the per-domain files, and it also selects
            // their name prefix.
            bool showProtected = checkExportProtected.Checked;
            
            string dirPath = getSpecialReportsDirPath();

            // Writes two overall files, then two per domain. Each writeExcel call logs and handles
            // its own failure, so one bad file does not stop the rest.
            string path1 = dirPath + "Services&consumers.xlsx";
            OutputLog.LOG_TIME("Creating EXCEL lists of Published APIs");
            writeExcel(path1, fillServices2ConsumersDT());

            OutputLog.LOG_TIME("Creating EXCEL lists of Service Consuming Applications");
            string path2 = dirPath + "Consumers&APIs.xlsx";
            writeExcel(path2, fillConsumers2ServicesDT());

            // new v. with protected endpoints parsed (2023-03-21)
            string prfx = showProtected ? "X_" : "";
            foreach (ServiceDomain regobj in SoaBrowser.AllServiceDomains)
            {
                // The X_ prefix marks files that have the protected columns. For domain Prod this
                // gives APIs&consumers_X_Prod.xlsx instead of APIs&consumers_Prod.xlsx, so the two
                // variants do not overwrite each other.
                string path3 = dirPath + "APIs&consumers_" + prfx + regobj.Name + ".xlsx";
                writeExcel(path3, fillServices2ConsumersDT(regobj, showProtected));
            }

            foreach (ServiceDomain regobj in SoaBrowser.AllServiceDomains)
            {
                string path4 = dirPath + "Consumers&APIs_" + prfx + regobj.Name + ".xlsx";
                writeExcel(path4, fillConsumers2ServicesDT(regobj, showProtected));
            }
        }

        //-----------------------------------------------------------------------------

        private void menuFileSystem_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the item becomes checked. Unchecking it leaves m_registryRoot as it
            // was.
            if (menuFileSystem.Checked)
            {
                using (var fd = new FolderBrowserDialog())
                    if (fd.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(fd.SelectedPath))
                    {
                        m_registryRoot = fd.SelectedPath;
                        return;
                    }
                // else
                {
                    // A cancelled or empty choice clears the root and unchecks the item.
                    // Unchecking raises this handler again, which then sees Checked false and does
                    // nothing.
                    m_registryRoot = "";
                    if (menuFileSystem.Checked)
                        menuFileSystem.Checked = false;
                }
            }

        }

        //-----------------------------------------------------------------------------

        private void toolVerify_Click(object sender, EventArgs e)
        {
            // Runs the correction immediately, without the prompts of checkVerify, then refreshes
            // the save button so it matches the state after correcting.
            Unifier.CorrectInconsitencies(this);
            Unifier.ShowStatusDbButton(toolSaveDB);

        }

        //-----------------------------------------------------------------------------

        private void toolSaveDB_Click(object sender, EventArgs e)
        {
            // Created before the try so the finally block can dispose it on every path.
            UtilDB dbUtil = new UtilDB(SoaScapeLib.SoaBrowser.ConnectionString);
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // The button is refreshed and other windows are told only after SaveDB returns. If
                // it throws, neither happens and the failure is reported instead.
                Unifier.SaveDB(dbUtil);
                Unifier.ShowStatusDbButton(toolSaveDB);

                Unifier.PropagateChange(this, ModelEvent.DatabaseSaved);
             }
            catch (Exception ex)
            {
                OutputLog.PROCESS_EXCEPTION_NOTIFY("Save DB failed", ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                dbUtil.Dispose();
            }
        }

        //-----------------------------------------------------------------------------

        private void FormReporting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stores the layout that the first activation restores through
            // LoadFormLayoutFromSettings.
            FsB.SaveFormLayout(this);
        }

        //-----------------------------------------------------------------------------

        private void checkExportProtected_CheckedChanged(object sender, EventArgs e)
        {
            // Only warns when the option is switched on. The option stays checked, and the export
            // still runs with the extra columns.
            if (checkExportProtected.Checked)
            {
                if (SoaScapeReg.RegistryAccessor.CurrentRegistry == null || !SoaBrowser.IsRegistryLoaded)
                {
                    FsB.INFORM_WARNING("Service Registry is not loaded. Protected endpoints will not be shown!");
                }
            }
        }

        //-----------------------------------------------------------------------------

        private void menuWeb_Click(object sender, EventArgs e)
        {
           ((Form1)SoaGui.FsB.MasterForm).VerifyDbPublishing();
        }
    }
}
