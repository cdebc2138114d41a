/*
 * Runs diagnostic checks and dialogs on the loaded API registry, shows registry-pipeline progress
 * and busy state, and drives the embedded web browsers and documentation pane of the main form.
 * Pipeline messages reach ShowPipelineProgress, which keeps the text of finished steps in
 * m_completions and uses it as the prefix for later steps. After endpoints are loaded,
 * LoadEndpointsInteraction passes the failed, unresolved and suspect endpoints through the
 * RegistryPipeline processors in a fixed order. It gathers a reason for each change and requests
 * one database save at the end. The documentation pane width lives in m_docWidth, and every resize
 * path reapplies it through FsB.ResizeDocPane.
 */
using ApiUseInfo;
using ArchiMateExchange;
using InstallUtil;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using PluginHandler;
using ServiceUseLog;
using SoaGui;
using SoaScapeLib;
using SoaScapeRep;
using SoaScapeReg;
using System.Linq;
using System.Text;

#pragma warning disable CA1416 // work only on Windows
namespace Reconciler
{
   public partial class Form1 : FormMaster
   {
      /// <summary>
      /// Reports duplicate verbose names among certificate keys, route keys and addresses, then
      /// prints how a SortedDictionary orders a mix of these entities. The fixed indexes need at
      /// least three certificates, two routes and two addresses, or an ArgumentOutOfRangeException
      /// is thrown. Add also throws if the Entity comparer ranks two of these keys as equal.
      /// </summary>
      private void showDuplicateKeysAndEntityOrder()
      {
         List<string> prop = new List<string>() { "Address", "Comment", "Description" };
         var dict = new SortedDictionary<Entity, List<string>>();
         var certs = SoaBrowser.AllPolicyKeys.FindAll(c => c.Kind == RestrictionType.Certificate);
         var ranges = SoaBrowser.AllPolicyKeys.FindAll(c => c.Kind == RestrictionType.Route);

         if (!isUnique(certs.Cast<Entity>()))
         {
            FsB.INFORM("Certificates not unique!");
            var duplicates = getDuplicateVerboseNames(certs.Cast<Entity>());
            FsB.INFORM(string.Join(", ", duplicates));
         }
         if (!isUnique(ranges.Cast<Entity>()))
         {
            FsB.INFORM("Ranges not unique!");
            var duplicates = getDuplicateVerboseNames(ranges.Cast<Entity>());
            FsB.INFORM(string.Join(", ", duplicates));
         }
         if (!isUnique(SoaBrowser.AllAddresses.Cast<Entity>()))
         {
            FsB.INFORM("Addresses not unique!");
            var duplicates = getDuplicateVerboseNames(SoaBrowser.AllAddresses.Cast<Entity>());
            FsB.INFORM(string.Join(", ", duplicates));
         }

         dict.Add(certs[0], prop);
         dict.Add(SoaBrowser.AllAddresses[0], prop);
         dict.Add(ranges[0], prop);
         dict.Add(SoaBrowser.AllAddresses[1], prop);
         dict.Add(certs[1], prop);
         dict.Add(ranges[1], prop);
         dict.Add(certs[2], prop);
         var keysList = dict.Keys.ToList().ConvertAll(e => e.ToString());
         FsB.INFORM(string.Join(", ", keysList));
      }

      /// <summary>
      /// Groups names case-insensitively by upper-casing them, so "Cert-A" and "cert-a" form one
      /// group of 2 and the result is false. Max throws InvalidOperationException on an empty
      /// sequence, so callers need at least one entity.
      /// </summary>
      private bool isUnique(IEnumerable<Entity> entities)
      {
         return entities.GroupBy(o => o.VerboseName2.ToUpper()).Max(g => g.Count()) == 1;
      }

      /// <summary>
      /// Clusters the internal, non-infrastructure applications that have consumers or connections.
      /// The three named applications are passed to the analysis as the excluded set instead of
      /// being clustered.
      /// </summary>
      private void showApplicationClusters()
      {
         var allApps = SoaBrowser.AllApplications.ToList();
         var excluded = new List<ApplEntity>();
         excluded.Add(allApps.Find(a => a.Name.Equals("SBS")));
         excluded.Add(allApps.Find(a => a.Name.Equals("Haal Centraal")));
         excluded.Add(allApps.Find(a => a.Name.Equals("DMS/Plato")));

         allApps.RemoveAll(a => excluded.Contains(a));
         allApps.RemoveAll(a => a.Infrastructure);
         allApps.RemoveAll(a => a.IsExternal);
         // Drops isolated applications, those with no consumers and no connected apps, because
         // they cannot join a cluster.
         allApps.RemoveAll(a => (a.ConsumedBy.Count == 0 && a.ConnectedApps().Count == 0));

         var clustering = Clustering.AnalyzeApps(allApps, excluded);
         var builder = new StringBuilder();
         // A cluster of one prints as "(1) ==> name", and two or three members are all listed.
         // Larger clusters show their count but only the first four members, so a cluster of 7
         // prints "(7) ==> a, b, c, d".
         foreach (var clust in clustering)
         {
            if (clust.Cluster.Count == 1)
            {
               builder.AppendLine("(1) ==> " + clust.Cluster[0]);
            }
            else if (clust.Cluster.Count > 3)
            {
               builder.AppendLine("(" + clust.Cluster.Count + ") ==> " + string.Join(", ", clust.Cluster.Take(4)));
            }
            else
            {
               builder.AppendLine("(" + clust.Cluster.Count + ") ==> " + string.Join(", ", clust.Cluster));
            }
         }
         FsB.INFORM(builder.ToString());
      }

      private void menuSpecial_Click(object sender, EventArgs e)
      {
      }


      private void webBrowser2_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
      {

      }

      /// <summary>
      /// Keeps the first browser on index.html pages and sends every other navigation to the second
      /// browser instead.
      /// </summary>
      private void webBrowser1_NavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs e)
      {
         string requestUri = e.Uri;
         Uri navigateUri = new Uri(requestUri);

         // Cancelling stops the first browser from leaving its index page, and the requested URI
         // opens in the second browser.
         if (!requestUri.EndsWith("index.html"))
         {
            e.Cancel = true;
            webBrowser2.Source = navigateUri;
         }
         else
         {
            if (webBrowser2.Source == null)
               return;

            // Going to a different index page blanks the second browser so that it does not keep
            // showing content from the previous index. Going back to the same page leaves it
            // unchanged.
            if (navigateUri.OriginalString != webBrowser2.Source.OriginalString)
               webBrowser2.Source = new Uri("about:blank");
         }
      }

      private void buttonClearOutput_Click(object sender, EventArgs e)
      {
         textOutput.Clear();
      }

      private void menuDebug_CheckedChanged(object sender, EventArgs e)
      {
         OutputLog.SET_DEBUGGING(menuDebug.Checked);
         FsB.INFORM("DEBUGGING turned " + (menuDebug.Checked ? "ON" : "OFF"));
      }

      private void uniqueAdminNames_Click(object sender, EventArgs e)
      {
         List<string> emails = Unifier.GetDuplicateAdminEmails();
         if (emails.Count == 0)
            FsB.INFORM("All Admin emails are unique");
         else
         {
            // Duplicates go to the notification log rather than a message box, so a long list of
            // addresses stays readable.
            OutputLog.LOG_NOTIFY("Non-unique Admins' email addresses: \r\n" + string.Join(", ", emails));
         }
      }

      private List<string> getDuplicateVerboseNames(IEnumerable<Entity> entities)
      {
         // Returns the duplicate names in upper case, because the grouping key is the upper-cased
         // VerboseName2.
         return entities.GroupBy(x => x.VerboseName2.ToUpper()).Where(g => g.Count() > 1).ToList().ConvertAll(d => d.Key);
      }

      private void menuEmailMissing_Click(object sender, EventArgs e)
      {
         // IsNullOrWhiteSpace is tested first so that, by short-circuiting, IsValidEmail only ever
         // sees a non-blank string.
         List<AdministratorEntity> incorrectAdmins = SoaBrowser.AllAdministrators.FindAll(a => string.IsNullOrWhiteSpace(a.Email) || !UtilString.IsValidEmail(a.Email));
         if (incorrectAdmins.Count == 0)
            FsB.INFORM("All Admin emails are correct");
         else
         {
            var inc = incorrectAdmins.ConvertAll(d => d.ToString());
            OutputLog.LOG_NOTIFY("These Adminstrators have incorrect emails: \r\n" + string.Join(", ", inc));
         }
      }

      private void buttonGetAll_Click(object sender, EventArgs e)
      {
         enumerateAndShowRegistry(false, true);
      }

      /// <summary>
      /// Creates the progress object lazily on first use. The cast to IProgress&lt;string&gt; is
      /// needed because Progress&lt;T&gt; implements Report explicitly.
      /// </summary>
      private void ReportProgress(string message, bool append = false)
      {
         if (m_progress == null)
            m_progress = new Progress<string>();

         ((IProgress<string>)m_progress).Report(message);
      }

      /// <summary>
      /// Switches to the registry tab so pipeline feedback is always visible.
      /// </summary>
      public void ShowPipelineProgress(PipelineMessage message)
      {
         if (tabControl1.SelectedTab != tabRegistry)
            tabControl1.SelectedTab = tabRegistry;

         if (message.Status)
         {
            // Initialize resets the label, its colour and the accumulated text of completed steps.
            if (message.Step == PipeLineStep.Initialize)
            {
               labelRegProgress.Text = string.Empty;
               labelRegProgress.ForeColor = Color.CadetBlue;
               m_completions = string.Empty;
            }
            else
            {
               // Shows the completed steps followed by the current one. The colour turns red on
               // failure or magenta when attention is needed, and otherwise keeps its earlier
               // colour.
               labelRegProgress.Text = m_completions + " -- " + message.Text;
               if (message.Stage == PipeLineStage.Failed)
                  labelRegProgress.ForeColor = Color.Red;
               else if (message.NeedsAttention)
                  labelRegProgress.ForeColor = Color.Magenta;

               // When a step ends or fails, the label text becomes the new prefix. After step A
               // ends with " -- A done", step B starting shows " -- A done -- B start".
               if (message.Stage == PipeLineStage.Failed || message.Stage == PipeLineStage.End)
                  m_completions = labelRegProgress.Text;
            }
            OutputLog.LOG(">Registry pipeline: " + message.Text);
         }
         else
         {
            // An error message turns the label red, logs the error, and appends its text to
            // whatever the label already shows.
            labelRegProgress.ForeColor = Color.Red;
            OutputLog.LOG(">--Registry pipeline: " + message.Error);
            labelRegProgress.Text += message.Text;
         }

         // The cancel button is offered only while the Compress step is at its Start stage. Any
         // other Compress stage, or a completed or cancelled pipeline, hides it.
         if (message.Step == PipeLineStep.Compress) // CompressRegistry()
            buttonCancelRegTask.Visible = (message.Stage == PipeLineStage.Start);
         if (message.Step == PipeLineStep.Completed || message.Step == PipeLineStep.Cancelled) // Completed or Cancelled
            buttonCancelRegTask.Visible = false;

         // Keeps the last message received so the pipeline state can be read later.
         m_progressRegistry = message;
      }

      public void ShowWarningRegistry(string warning)
      {
         bool busy = true; // permanent busy state whilesaving datatbase for the time beimng
         pictureBusy.Visible = busy;
         treeView1.Enabled = !busy;


         if (!busy && RegistryPipeline.WarningList.Count > 0)
            FsB.INFORM_BLOCK("Please inspect the log files: " + System.Environment.NewLine + string.Join(System.Environment.NewLine, RegistryPipeline.WarningList), "Registry loading", this);
      }

      /// <summary>
      /// While busy, the tree view is disabled and the label shows altText or a default message.
      /// When work ends, the label is empty only if the registry actually loaded.
      /// </summary>
      public void ShowBusyWithRegistry(bool busy, string altText = "")
      {
         pictureBusy.Visible = busy;
         treeView1.Enabled = !busy;

         if (busy)
            labelShowBusy.Text = string.IsNullOrWhiteSpace(altText) ? "Busy accessing and loading API registry. You may do other work in the meantime ..." : altText;
         else
         {
            labelShowBusy.Text = (SoaBrowser.IsRegistryLoaded ? "" : "API Registry not loaded!");
         }

         // Collected pipeline warnings are shown in one blocking dialog once loading is no longer
         // busy.
         if (!busy && RegistryPipeline.WarningList.Count > 0)
            FsB.INFORM_BLOCK("Please inspect the log files: " + System.Environment.NewLine + string.Join(System.Environment.NewLine, RegistryPipeline.WarningList), "Registry loading", this);
      }

      private void buttonCancelRegTask_Click(object sender, EventArgs e)
      {
         // Requests cancellation of the running registry task, but only if one has been started.
         if (m_cancellationTokenReg != null)
            m_cancellationTokenReg.Cancel();
      }

      /// <summary>
      /// Processes failed endpoints first, because their processing can yield extra suspects that
      /// must join the suspect list before that list is handled.
      /// </summary>
      public void LoadEndpointsInteraction(List<Entity> suspects, List<EndpointRegistry> unresolved, List<Entity> failed)
      {
         bool modified = false;
         List<string> reason = new List<string>();

         if (failed.Count > 0)
         {
            var add = new List<Entity>();
            var removedEp = RegistryPipeline.ProcessUnreadableEndpoints(failed, out add, out bool changed);
            // Endpoints reported as removed are also dropped from the in-memory registry.
            RegistryAccessor.CurrentRegistry.RemoveUnreadable(removedEp.Cast<EndpointRegistry>().ToList());
            if (add.Count > 0)
            {
               // AddRange changes the caller's list, but the Distinct result is a new list that
               // only this method uses afterwards.
               suspects.AddRange(add);
               suspects = suspects.Distinct().ToList();
            }
            // Each step ORs its change flag into modified, so one save request covers all steps.
            modified |= changed;
            if (changed)
               reason.Add("Unreadable endpoints (possibly) removed from database.");
         }

         if (unresolved.Count > 0)
         {
            var obsolete = unresolved.Cast<Entity>().ToList().FindAll(u => suspects.Contains(u));
         }

         if (unresolved.Count > 0)
         {
            RegistryPipeline.ProcessUnresolvedHttpRoutings(unresolved, out bool changed);
            modified |= changed;
            if (changed)
               reason.Add("Unresolved (multiple) HTTP routings (possibly) modified.");
         }

         if (suspects.Count > 0)
         {
            RegistryPipeline.ProcessAtypicalEndpoints(suspects, out bool changed);
            modified |= changed;
            if (changed)
               reason.Add("Unresolved (multiple) HTTP routings (possibly) modified.");
         }

         // gwsOnly endpoints, which route to the same gateway, are only logged. Endpoints that
         // route to themselves are passed on for processing.
         var incorrectRouting = RegistryAccessor.CurrentRegistry.CheckIncorrectRouting(out var gwsOnly);
         if (gwsOnly.Count > 0)
         {
            foreach (EndpointRegistry ep in gwsOnly)
               OutputLog.LOG("-- Routing to the same gateway (possibly incorrect): " + ep.VerboseName);
         }
         if (incorrectRouting.Count > 0)
         {
            RegistryPipeline.ProcessIncorrectRouting(incorrectRouting.Cast<Entity>().ToList(), "Routing to itself!", out bool changed);
            modified |= changed;
            if (changed)
               reason.Add("Endpoint(s) with routing to itself added to the list of specials.");
         }

         // A save is requested only when at least one step changed something, along with the list
         // of reasons.
         if (modified)
            databaseSaveNeeded(true, reason);
      }

      private void docBrowser_NavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
      {
         // Reapplies the stored doc width after each navigation and each form resize, so the pane
         // layout follows the new page and the window size.
         FsB.ResizeDocPane(this, docBrowser, panelDocLeft, panelDocRight, m_docWidth);
      }

      private void Form1_Resize(object sender, EventArgs e)
      {
         FsB.ResizeDocPane(this, docBrowser, panelDocLeft, panelDocRight, m_docWidth);
      }

      private void buttonDocWider_Click(object sender, EventArgs e)
      {
         // Widens in steps of 30 and refuses, with a beep, once the width is within 10 pixels of
         // the form width. With a 1200-pixel form and a width of 1190, it beeps.
         if (m_docWidth >= Width - 10)
         {
            FsB.BEEP();
            return;
         }
         m_docWidth += 30;
         FsB.ResizeDocPane(this, docBrowser, panelDocLeft, panelDocRight, m_docWidth);
      }

      private void buttonDocNarrower_Click(object sender, EventArgs e)
      {
         // Narrows in steps of 30 only while the width is at least 500, so 510 becomes 480 and the
         // next press beeps.
         if (m_docWidth < 500)
         {
            FsB.BEEP();
            return;
         }
         m_docWidth -= 30;
         FsB.ResizeDocPane(this, docBrowser, panelDocLeft, panelDocRight, m_docWidth);
      }

      private void buttonDocBack_Click(object sender, EventArgs e)
      {
         if (docBrowser.CanGoBack)
            docBrowser.GoBack();
      }

      private void buttonDocFwd_Click(object sender, EventArgs e)
      {
         if (docBrowser.CanGoForward)
            docBrowser.GoForward();
      }

      private void buttonDoc_Click(object sender, EventArgs e)
      {
         // Shared handler for the doc buttons; only the start button loads the start page.
         if (sender == buttonDocStart)
            Doc.SET_OUTPUT(docBrowser, Doc.Context.Start);
      }

      private void menuCorrect_Click(object sender, EventArgs e)
      {
         string msg = "Are you sure you want to correct info-URLs of deployed APIs?";
         if (FsB.PROMPT(msg,
             MessageBoxButtons.YesNo, null, this) == DialogResult.Yes)
         {
            // Corrections run only if the user answers Yes.
            Unifier.CorrectApiInfoUrls();
         }
         bool save = true;
         var changes = new List<string>() { "Corrections applied." };
         databaseSaveNeeded(save, changes);
      }

      private void toolStripSeparator6_Click(object sender, EventArgs e)
      {

      }

      private void menuIgnorePolicyErrs_CheckedChanged(object sender, EventArgs e)
      {
         // The flag is stored on the current registry, so a registry has to exist, and it takes
         // effect on the next reload.
         var reg = RegistryAccessor.CurrentRegistry;
         if (reg == null)
         {
            FsB.INFORM("API Registry has to accesible first!");
            return;
         }
         reg.IgnorePolicyLoadErrors = menuIgnorePolicyErrs.Checked;
         if (reg.IgnorePolicyLoadErrors)
            FsB.INFORM("If you reload the API Registry, all policy load errors will be ignored. Do not save the database afterwards!", null, this);
         else
            FsB.INFORM("The flag 'Ignore Policy Load Errors' has been cleared");
      }

      protected override void Dispose(bool disposing)
      {
         // Standard WinForms disposal: designer components are released only on explicit disposal,
         // and the base class always disposes its own resources.
         if (disposing && components != null)
            components.Dispose();
         base.Dispose(disposing);
      }
   }
}
#pragma warning restore CA1416 // work only on Windows
