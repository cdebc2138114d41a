/*
 * Loads the API Registry into the application in stages and reports each stage to the master
 * form's pipeline display. ExecuteAll is the full run: for file-based access it first fetches the
 * remote status and works out which intermediaries need their zipped registry rebuilt and
 * downloaded. It then enumerates the registry tree, runs ExecuteLoadEpsPart1 (endpoints, policies
 * and routing) and ExecuteLoadEpsPart2 (database merge and address cleanup), and turns registry
 * flags into entries of WarningList. ExecuteLoading runs only the two load parts. The other public
 * methods open modal dialogs that let the user classify suspect, unreadable or ambiguously routed
 * endpoints. All form updates go through Invoke on the master form.
 */
using SoaScapeLib;
using SoaScapeReg;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace Reconciler
{
    /// <summary>
    /// Only static members. Besides the UI, the shared state is the three public properties, which
    /// are written only inside this class.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows")]
    public class RegistryPipeline
    {
        /// <summary>
        /// Set only in the file-access branch of ExecuteAll, after GetInfo succeeds, and null until
        /// then. getActionsLists reads this property rather than a parameter, so it must be
        /// assigned before that call.
        /// </summary>
        public static ApiRegistryInfo                   LastRegistryStatus  { get; private set; } = null;
        /// <summary>
        /// ExecuteAll clears the list when it starts. PushRegistryIssues, processUntachedAddresses
        /// and AddWarning append to it. ExecuteLoading does not clear it, so its warnings add to
        /// those of the previous run.
        /// </summary>
        public static List<String>                      WarningList         { get; private set; } = new List<string>();
        /// <summary>
        /// Local time at which LastRegistryStatus was last replaced.
        /// </summary>
        public static DateTime                          StatusDT            { get; private set; }

        /// <summary>
        /// processUntachedAddresses adds this at most once per run. It is added either when
        /// unregistered addresses remain or, failing that, when single-address hosts with
        /// applications were reported.
        /// </summary>
        private static readonly String  c_errAddr       = "There are superfluous addresses, see the \"AddrCleanup\" log! There are likely consumers to delete. Also check special consumers";
        /// <summary>
        /// Pieces used by getMessageText. c_okString is appended to End-stage texts. c_extStr1 and
        /// c_extStr2 wrap an extension in parentheses inside the quoted step name, so an extension
        /// E turns "S" into "S (E)" with a non-breaking space.
        /// </summary>
        private static String c_okString   = "\x00a0"  + '\u2713' + ' ';
        private static String c_extStr1    = "\x00a0"  + '(';
        private static String c_extStr2    = ")"       + '\"';


        /// <summary>
        /// Appends to the same list that ExecuteAll clears on entry, so a warning added before a
        /// run of ExecuteAll is dropped.
        /// </summary>
        public static void AddWarning(string warning)
        {
            WarningList.Add(warning);
        }

        /// <summary>
        /// enforceZip intermediaries are forced into both the rebuild list and the download list.
        /// enforceReload replaces the download list with every API-gateway intermediary. Every
        /// failure shows an error and returns without a completion message. The finally block
        /// always clears the busy indicator and closes the log. cancellationToken is checked only
        /// between compress steps.
        /// </summary>
        public static void ExecuteAll(CancellationToken cancellationToken, List<IntermediaryEntity> enforceZip, Boolean enforceReload)
        {
            ApiRegistryInfo currRegStatus;

            try
            {
                // Passed unchanged to every RegistryAccessor call in the file branch.
                String selPublishingApi = Properties.Settings.Default.PublishingApi; //text box bound to "UrlPublished_api" entry (or empty)

                // this cannot interfere with other pipeline actions (BROWSE etc.) - they are bloocked when we are here!
                ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() => {
                    ((Form1)SoaGui.FsB.MasterForm).ShowBusyWithRegistry(true);
                }));

                // The "RegP1" log is closed right after enumeration, before the load parts run;
                // processUntachedAddresses opens its own "AddrCleanup" log later.
                OutputLog.OPEN_LOG("RegP1");
                // Warnings from the previous run are discarded here; PushRegistryIssues and the
                // address cleanup refill the list.
                WarningList.Clear();

                ShowStart(PipeLineStep.Initialize);

                // The same credentials are used for the password, info, compress and download
                // calls and for enumeration.
                SoaScapeAuth auth = ((Form1)SoaGui.FsB.MasterForm).RegistryAuthentication;
                // Only file access needs the compress and download stage; the other access types
                // go straight to enumeration.
                if (RegistryAccessor.AccessType == SoaScapeReg.RegistryAccessType.File)
                {
                    // Access registry "API Registry" from compressed files
                    // ---------------------------------------------------------------------------------------

                    OutputLog.LOG("Accessing API Registry (using compressed files) via " + selPublishingApi, OutputLog.LOG_TYPE.INFO);

                    // The password is obtained first. Any false here or below aborts the run, and
                    // the finally block still resets the busy state.
                    if (!RegistryAccessor.GetPassword(selPublishingApi, auth))
                    {
                        ShowError(PipeLineStep.GetInfo, "Check the Log! (Registry Accessor - GetPassword failed.)");
                        return;
                    }

                    // currRegStatus carries the per-directory timestamps that getActionsLists
                    // compares.
                    if (!RegistryAccessor.GetInfo(selPublishingApi, auth, out currRegStatus))
                    {
                        ShowError(PipeLineStep.GetInfo, "Check the Log! (Registry Accessor - GetInfo failed.)");
                        return;
                    }
                    // Must be stored before getActionsLists, which reads LastRegistryStatus
                    // instead of currRegStatus.
                    LastRegistryStatus = currRegStatus;
                    StatusDT = DateTime.Now;

                    // Fails when the status has no directory or service timestamp for some managed
                    // intermediary; the whole run then stops.
                    if (!getActionsLists(out List<IntermediaryEntity> needsZip, out List<IntermediaryEntity> needsRetrieval))
                    {
                        ShowError(PipeLineStep.GetInfo, "Check the Log! (getActionList failed)");
                        return;
                    }
                    // Union adds each forced intermediary at most once under the default equality.
                    // Forced intermediaries also join the retrieval list so that the rebuilt zip
                    // is downloaded.
                    needsZip = needsZip.Union(enforceZip).ToList();
                    needsRetrieval = needsRetrieval.Union(enforceZip).ToList();
                    
                    if (enforceReload)
                    {
                        // This replaces, not extends, the computed list. Non-gateway
                        // intermediaries selected above are no longer downloaded.
                        needsRetrieval = SoaBrowser.AllIntermediaries.FindAll(im => im.IsApiGateway);
                    }

                    // Each intermediary gets a start message and then one of three outcomes: a
                    // plain end, an end marked for attention, or an error that ends the whole run.
                    if (needsZip.Count == 0)
                        ShowEnd(PipeLineStep.Compress, "(all up-to-date)");
                    else foreach (IntermediaryEntity im in needsZip)
                    {
                        ShowStart(PipeLineStep.Compress, im.GetMonitorDirectoryName());
                        // Warnings from MakeRegistryFile go to the log. The displayed name gets
                        // "!?" appended, for example "DirA" becomes "DirA!?", and
                        // ShowEndWithWarning sets NeedsAttention.
                        if (RegistryAccessor.MakeRegistryFile(im, selPublishingApi, auth, out List<String> logWarnings))
                        {
                            String warn = im.GetMonitorDirectoryName();
                            if (logWarnings.Count > 0)
                            {
                                foreach (String ls in logWarnings)
                                {
                                    OutputLog.LOG(ls, OutputLog.LOG_TYPE.WARNING);
                                }
                                warn += "!?";
                                ShowEndWithWarning(PipeLineStep.Compress, warn);
                            }
                            else
                            {
                                ShowEnd(PipeLineStep.Compress, warn);
                            }
                        }
                        else
                        {
                            ShowError(PipeLineStep.Compress, "Check the Log! (Registry Accessor - MakeRegistryFile failed.)", im.GetMonitorDirectoryName());
                            return;
                        }
                        // Break if cancellation is requested
                        if (cancellationToken.IsCancellationRequested)
                        {
                            // Because this check runs after a MakeRegistryFile call returns, a
                            // running rebuild is never interrupted. A cancel skips the download
                            // loop and every later stage.
                            ShowCompletion(PipeLineStep.Cancelled);
                            // false return and the calling function will exit - that's OK.
                            return;
                        }
                    }


                    // The download loop has no cancellation check, and the first failed download
                    // ends the run.
                    if (needsRetrieval.Count == 0)
                        ShowEnd(PipeLineStep.GetZipped, "(all up-to-date)");
                    else foreach (IntermediaryEntity im in needsRetrieval)
                    {
                        ShowStart(PipeLineStep.GetZipped, im.GetMonitorDirectoryName());
                        if (RegistryAccessor.DownloadRegistryFile(im, selPublishingApi, auth))
                            ShowEnd(PipeLineStep.GetZipped, im.GetMonitorDirectoryName());
                        else
                        {
                            ShowError(PipeLineStep.GetZipped, "Check the Log! (Registry Accessor - DownloadRegistryFile for " + im.Name + " failed.)", im.GetMonitorDirectoryName());
                            return;
                        }
                    }
                }

                // Enumeration is shallow only for Url access and always updates. It returns false
                // only when EnumerateRegistry threw; partial failures still redisplay the tree.
                Boolean ret = GetAndDisplayRegistry(auth, RegistryAccessor.AccessType == RegistryAccessType.Url, false);

                OutputLog.CLOSE_LOG();

                // Enumeration already showed its own error, so the run just stops without a
                // completion message.
                if (!ret) return;

                // If Part1 fails, Part2 is skipped, but the registry flags are still turned into
                // warnings.
                if (!ExecuteLoadEpsPart1())
                {
                    PushRegistryIssues();
                    return;
                }

                ExecuteLoadEpsPart2();

                // Runs after Part2 so that the flags reflect the merge and policy processing.
                PushRegistryIssues();

                ShowCompletion(PipeLineStep.Completed);
            }
            catch (Exception xcp)
            {
                // The exception detail goes to the log; the pipeline shows only a generic error on
                // the Completed step.
                OutputLog.PROCESS_EXCEPTION("Execute All failed", xcp, false);
                ShowError(PipeLineStep.Completed, "Check the Log (Internal error)!");
                return;
            }
            finally
            {
                ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() => {
                    ((Form1)SoaGui.FsB.MasterForm).ShowBusyWithRegistry(false);
                }));
                // Runs on every exit, including the early returns inside the file branch, so the
                // log opened at the start is closed.
                OutputLog.CLOSE_LOG();
            }
        }

        /// <summary>
        /// Reads status flags from CurrentRegistry and appends one warning for each flag that is
        /// set. Each warning names the log the user should inspect.
        /// </summary>
        private static void PushRegistryIssues()
        {
            if (RegistryAccessor.CurrentRegistry.HasMergeWarnings)
            {
                WarningList.Add("There are registry-database merging warnings, check the \"Merge\" log.");
            }

            if (RegistryAccessor.CurrentRegistry.HasPolicyWarnings)
            {
                WarningList.Add("There are policy-processing warnings, check the \"PolicyLoad\" log.");
            }

            if (RegistryAccessor.CurrentRegistry.HasPolicyReadFailures)
            {
                // PoliciesLoaded tells apart failures that still let policies load from failures
                // that prevented loading. The latter gets the long message telling the user not to
                // save and how to retry.
                if (RegistryAccessor.CurrentRegistry.PoliciesLoaded)
                {
                    WarningList.Add("Failed to read " + RegistryAccessor.CurrentRegistry.PolicyReadFailures.ToString() + " policy files. Check the \"policyLoad\" file!");
                }
                else
                {
                    WarningList.Add("Failed to read " + RegistryAccessor.CurrentRegistry.PolicyReadFailures.ToString() 
                        + " policy files.\r\n\r\nDo not save the database!\r\nIf you still want to use API Registry, set the \'Ignore Policy Load Errors\' flag in the menu \'SPECIAL\' and re-load Registry (Without restarting Reconciler which would reset the \'Ignore Policy Load Errors\' flag!)\r\n");
                }
            }

            if (RegistryAccessor.CurrentRegistry.HasUnrestricted)
            {
                WarningList.Add("Detected enabled endpoints without access rules, check the \"PolicyLoad\" log.");
            }

            if (RegistryAccessor.CurrentRegistry.HasNewCorrectedEnabled)
            {
                WarningList.Add("The \'Enabled\' status of some endpoints corrected, check the \"PolicyInferred\" log.");
            }

            if (RegistryAccessor.CurrentRegistry.HasNewCorrectedProtectedUrls)
            {
                WarningList.Add("Some \'Protected URLs\' of some endpoints corrected, check the \"PolicyInferred\" log.");
            }

            if (RegistryAccessor.CurrentRegistry.HasNewAmbiguousRouting)
            {
                WarningList.Add("Detected enabled endpoints with ambiguous http routing, check the \"PolicyInferred\" log.");
            }
        }

        /// <summary>
        /// Runs only the two load parts on the registry as it is already enumerated. There is no
        /// compress, download or enumeration, WarningList is not cleared, and PushRegistryIssues is
        /// not called.
        /// </summary>
        public static void ExecuteLoading(CancellationToken cancellationToken)
        {
            try
            {
                ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() => {
                    ((Form1)SoaGui.FsB.MasterForm).ShowBusyWithRegistry(true);
                }));


                ShowStart(PipeLineStep.Initialize);

                // Part2 merges what Part1 loaded, so Part2 is skipped when Part1 fails.
                if (!ExecuteLoadEpsPart1())
                {
                    return;
                }

                ExecuteLoadEpsPart2();

                ShowCompletion(PipeLineStep.Completed);
            }
            catch (Exception xcp)
            {
                OutputLog.PROCESS_EXCEPTION("Registry Load failed", xcp, false);
                ShowError(PipeLineStep.Completed, "Check the Log (Internal error)!");
                return;
            }
            finally
            {
                ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() => {
                    ((Form1)SoaGui.FsB.MasterForm).ShowBusyWithRegistry(false);
                }));
            }
        }

        /// <summary>
        /// Decides per managed intermediary from LastRegistryStatus timestamps. If the service
        /// changed at 10:00 and the zip dates from 09:00, the intermediary is rebuilt and
        /// downloaded. With service 09:00, zip 10:00 and a local file written 09:30, it is
        /// downloaded only. With a local file at 10:30, nothing is done.
        /// </summary>
        private static Boolean getActionsLists(out List<IntermediaryEntity> toZip, out List<IntermediaryEntity> toRetrieve)
        {
            toZip       = new List<IntermediaryEntity>();
            toRetrieve  = new List<IntermediaryEntity>();

            foreach (IntermediaryEntity im in RegistryAccessor.CurrentRegistry.ManagedIntermediaries)
            {
                String id = im.GetMonitorDirectoryName(); ;

                // Both the data directory and its service timestamp must be present. Otherwise the
                // method returns false, possibly with partly filled lists, and the caller aborts.
                if (LastRegistryStatus.PresentDataDirectories.Find(p => p.Equals(id)) == null
                    ||
                    !LastRegistryStatus.LatestServiceUpdate.TryGetValue(id, out DateTime latestServiceUpdate))
                {
                    OutputLog.LOG("Incorrect API Registry information", OutputLog.LOG_TYPE.ERROR);
                    return false;
                }

                // A missing remote zip timestamp counts the same as a stale zip: rebuild and
                // download.
                if (!LastRegistryStatus.ZipFilesUpdate.TryGetValue(id, out DateTime latestZipUpdate)
                    ||
                    latestServiceUpdate > latestZipUpdate)
                {
                    toZip.Add(im);
                    toRetrieve.Add(im);
                    continue;
                }

                // latestServiceUpdate <= latestzipupdate

                String compressedPath = Path.Combine(RegistryAccessor.CompressedRegistryPath, id + ".zip");
                // The local copy is expected in CompressedRegistryPath as the directory name plus
                // ".zip".
                if (File.Exists(compressedPath))
                {
                    FileInfo fiLocal = new FileInfo(compressedPath);
                    // The local file's last write time is compared against the remote zip
                    // timestamp.
                    if (fiLocal.LastWriteTime < latestZipUpdate) // remote zip is newer
                    {
                        toRetrieve.Add(im);
                    }
                }
                else
                {
                    // No local copy at all means the intermediary must be downloaded even though
                    // the remote zip is current.
                    toRetrieve.Add(im);
                }
            }

            return true;
        }

        /// <summary>
        /// Re-enumerates at full depth (not shallow) with doNotUpdate set and redisplays the tree
        /// under a busy message. The boolean result of GetAndDisplayRegistry is ignored because
        /// enumeration shows its own errors.
        /// </summary>
        public static void RetrieveFullDirectoryTree(SoaScapeAuth auth)
        {
            try
            {
                ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() => {
                    ((Form1)SoaGui.FsB.MasterForm).ShowBusyWithRegistry(true, "Retrieving API Registry subfolders (full depth) ...");
                }));
                RegistryPipeline.GetAndDisplayRegistry(auth, false, true);
            }
            catch (Exception xcp)
            {
                OutputLog.PROCESS_EXCEPTION("Failed retrieving/redisplaying directory tree", xcp, false);
                ShowError(PipeLineStep.Completed, "Check the Log (Internal error)!");
                return;
            }
            finally
            {
                ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() => {
                    ((Form1)SoaGui.FsB.MasterForm).ShowBusyWithRegistry(false);
                }));
            }
        }

        /// <summary>
        /// Performs registry enumeration in an unsafe thread! 
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="shallow"></param>
        /// <param name="doNotUpdate"></param>
        /// <returns></returns>
        public static Boolean GetAndDisplayRegistry(SoaScapeAuth auth, Boolean shallow, Boolean doNotUpdate)
        {
            // Returns false only when EnumerateRegistry returned null after an exception. A root
            // with some intermediaries missing is still displayed, and the method returns true.
            RegistryEntry rootEntry = RegistryPipeline.EnumerateRegistry(auth, shallow, doNotUpdate);
            if (rootEntry == null)
                return false;

            // Redisplaying trees is documented as "thread-safe" but has been causing strange errors 
            // occasionally. We just display the registry without background executions in progress.
            //
            ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() =>
            {
                ((Form1)SoaGui.FsB.MasterForm).RedisplayRegistryTree(rootEntry, shallow);
            }));

            return true;
        }


        /// <summary>
        /// Builds a new root, enumerates each managed intermediary with one reader and adds each
        /// successful result as a child. CurrentRegistry is marked enumerated only if the reader
        /// opened and every intermediary succeeded. A failed intermediary is logged and shown, and
        /// the loop continues. Returns the root, which may have no children, or null on an
        /// exception.
        /// </summary>
        public static RegistryEntry EnumerateRegistry(SoaScapeAuth auth, Boolean shallow, Boolean doNotUpdate)
        {
            RegistryEntry newRoot = null;
            List<String>  decouldMsg;
            RegistryEntry rootEntry = new RegistryEntry(true);

            //  this may take quiite a while (for URL access) so PLEASE MAKE SURE THAT YOU ARE NOT A) 
            //  manipulating activity trees or B) misusing textboxes that filter these activity trees!!
            //  (Since we are not invoking this stuff.)

            Boolean success = true;
            try
            {
                // The flag is reset first so that an exception or any failed intermediary leaves
                // the registry marked as not enumerated.
                RegistryAccessor.CurrentRegistry.SetEnumerated(false);
                RegistryReader regReader = new RegistryReader(auth);
                // Disposes the reader even when Enumerate throws.
                using (regReader)
                {
                    if (regReader.OpenForDiscovering(out List<String> errors, shallow, doNotUpdate))
                    {
                        foreach (IntermediaryEntity im in RegistryAccessor.CurrentRegistry.ManagedIntermediaries)
                        {
                            Boolean enumOk = regReader.Enumerate(im, out newRoot, out decouldMsg);
                            // One failure makes success false for good, but the remaining
                            // intermediaries are still enumerated.
                            success &= enumOk;

                            if (enumOk)
                            {
                                rootEntry.AddChild(newRoot);
                            }
                            else
                            {
                                String errorMsg = "Cannot enumerate \"" + im.GetMonitorDirectoryName() + "\": \r\n" + String.Join(", ", decouldMsg);
                                OutputLog.LOG(errorMsg, OutputLog.LOG_TYPE.ERROR);
                                ShowError(PipeLineStep.ConnectAndEnumerate, errorMsg);
                            }
                        }
                    }
                    else
                    {
                        success = false;
                        string errorMsg = "Cannot enumerate API Registry: \r\n" + String.Join(", ", errors);
                        OutputLog.LOG(errorMsg, OutputLog.LOG_TYPE.ERROR);
                        ShowError(PipeLineStep.ConnectAndEnumerate, errorMsg);
                    }
                }

                // For non-file access the registry Url is remembered and saved: Url access stores
                // it as RegistryUrlLastUsed and every other non-file type as
                // RegistryFilesLastUsed. This happens even when enumeration partly failed.
                if (RegistryAccessor.AccessType != RegistryAccessType.File)
                {
                    if (RegistryAccessor.AccessType == RegistryAccessType.Url)
                    {
                        HiddenSettings.Default.RegistryUrlLastUsed = RegistryAccessor.CurrentRegistry.Url;
                    }
                    else
                    {
                        HiddenSettings.Default.RegistryFilesLastUsed = RegistryAccessor.CurrentRegistry.Url;
                    }
                    HiddenSettings.Default.Save();
                }

                if (success)
                {
                    RegistryAccessor.CurrentRegistry.SetEnumerated(true);
                }

                return rootEntry;
            }
            catch (Exception xcp)
            {
                // The text returned by PROCESS_EXCEPTION becomes the displayed error.
                string out1 = OutputLog.PROCESS_EXCEPTION("Failed reading API registry", xcp, false);
                ShowError(PipeLineStep.ConnectAndEnumerate, out1);
                return null;
            }
            finally { }
        }
        

        /// <summary>
        /// Resets per-domain conflation state and address touched marks, then loads endpoints and
        /// policies. It stops if policies did not load, derives routing from the policies, merges
        /// the suspect lists and hands them to the form's LoadEndpointsInteraction on the UI
        /// thread. Returns false on policy failure or an exception.
        /// </summary>
        public static Boolean ExecuteLoadEpsPart1()
        {
            try
            {
                ShowStart(PipeLineStep.LoadEndpoints);

                List<Entity> suspects;
                List<EndpointRegistry> unresolved;
                List<Entity> failed;

                foreach (ServiceDomainEntity sdom in SoaBrowser.AllServiceDomains)
                {
                    sdom.Reconciler.InitializeConflate();
                }

                Boolean dbSaveNeeded = false;

                // Marks must be cleared before LoadEndpoints. Part2's getUntouched later treats
                // every address whose mark is still clear as absent from the registry.
                foreach (AddressEntity ae in SoaBrowser.AllAddresses)
                {
                    ae.ClearTouched();
                }

                SoaScapeAuth auth = ((Form1)SoaGui.FsB.MasterForm).RegistryAuthentication;

                // ReReadAndShow calls the same method with a retry list in place of this null.
                RegistryAccessor.CurrentRegistry.LoadEndpoints(auth, ShowProgress, out suspects, out failed, out dbSaveNeeded, null);
                RegistryAccessor.CurrentRegistry.LoadPolicies( auth, Unifier.SpecialProcessing, ShowProgress);

                // Without policies the routing step cannot run, so Part1 reports failure and
                // callers skip Part2.
                if (!RegistryAccessor.CurrentRegistry.PoliciesLoaded)
                {
                    ShowError(PipeLineStep.LoadEndpoints, "Unable to load policy files!");
                    return false;
                }

                RegistryAccessor.CurrentRegistry.ProcessRoutingFromPolicies(out unresolved, out List<Entity> suspects2, out Boolean interpretImprecise);

                // The notification is raised on the UI thread with the master form as owner, while
                // the load keeps going after it.
                if (interpretImprecise)
                {
                    ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() =>
                        OutputLog.LOG_NOTIFY("Reconciler reinterpreted the policy assertions and has to restart after completing the registry load. " + Environment.NewLine + Environment.NewLine
                                            + "Inspect the latest \"policyInferred\" log file!" + Environment.NewLine + Environment.NewLine
                                            +" UNLESS THERE WERE ERRORS, SAVE THE DATABASE FIRST!"
                                            , OutputLog.LOG_TYPE.WARNING, SoaGui.FsB.MasterForm)));
                }

                // Suspects from routing are appended to those from endpoint loading, so the form
                // receives one combined list.
                suspects.AddRange(suspects2);

                // Not awaited: the save-needed flag may be set after this method has already
                // returned.
                if (dbSaveNeeded || interpretImprecise)
                    Task.Run(() => Unifier.DatabaseSaveNeeded(true));

                ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() =>
                    ((Form1)SoaGui.FsB.MasterForm).LoadEndpointsInteraction(suspects, unresolved, failed)
                ));

                ShowEnd(PipeLineStep.LoadEndpoints);
                return true;
            }
            catch (Exception xxc)
            {
                string out1 = OutputLog.PROCESS_EXCEPTION("Exception in 'ExecuteLoadEpsPart1'", xxc, false);
                ShowError(PipeLineStep.LoadEndpoints, out1);
                return false;
            }
        }

        /// <summary>
        /// Links registry endpoints with database endpoints, processes host addresses and merges,
        /// then updates each mediated database endpoint's parent service. Gateway endpoints and
        /// endpoints without a parent are skipped. Finally it verifies everything and removes or
        /// reports addresses that loading did not touch.
        /// </summary>
        public static Boolean ExecuteLoadEpsPart2()
        {
            try
            {
                ShowStart(PipeLineStep.LoadPoliciesAndFinalize);

                SoaScapeAuth auth = ((Form1)SoaGui.FsB.MasterForm).RegistryAuthentication;

                // Linking and host address processing come before MergeEndpoints, and the parent
                // updates below use the merged endpoints.
                RegistryAccessor.CurrentRegistry.LinkEndpointsRegistryAndDB(false);
                SoaBrowser.ProcessHostAddresses();

                // Attributing the endpoints with Protected Urls etc. 
                // was done in LoadEndpointsInteraction, which came earlier.
                RegistryAccessor.CurrentRegistry.MergeEndpoints(false);

                Int32 epsProcessed = 0;
                foreach (EndpointDB epDB in SoaBrowser.AllMediatedEndpointsDB)
                {
                    // A missing parent is logged as an error and skipped rather than ending the
                    // stage.
                    if (epDB.Parent == null)
                    {
                        OutputLog.LOG("Missing service for endpoint: " + epDB.DisplayName2, OutputLog.LOG_TYPE.ERROR);
                        continue;
                    }

                    if (epDB.IsGatewayEndpoint) // will never be compressed
                    {
                        continue;
                    }

                    // Each non-gateway endpoint with a parent updates that parent.
                    epDB.Parent.UpdateFromEndpoint(epDB);

                    ++epsProcessed;
                }

                Unifier.VerifyAll();

                // Returns true once any address or host deletion was attempted, and only then is
                // the save flag raised.
                if (processUntachedAddresses())
                {
                    Task.Run(() => Unifier.DatabaseSaveNeeded(true, "Some addresses deleted, see the \"AddrCleanup\" log"));
                }

                ShowEnd(PipeLineStep.LoadPoliciesAndFinalize);
                return true;
            }
            catch (Exception xxc)
            {
                string out1 = OutputLog.PROCESS_EXCEPTION("Exception in 'loadEndpointsInfoFromRegistry'", xxc, false);
                ShowError(PipeLineStep.LoadPoliciesAndFinalize, out1);
                return false;
            }
        }


        /// <summary>
        /// Works on untouched addresses on non-infrastructure hosts. The first pass deletes an
        /// address when its host has other addresses and keeps single-address hosts with
        /// applications aside. The second pass deletes hosts that have no applications. The third
        /// reports what remains. Returns whether any deletion was attempted.
        /// </summary>
        private static Boolean processUntachedAddresses()
        {
            OutputLog.OPEN_LOG("AddrCleanup");

            List<AddressEntity> unt = getUntouched();

            Int32 count = 0;
            Boolean needsDbSave = false;
            List<Tuple<AddressEntity, HostEntity>> oneAddressPerHosts = new List<Tuple<AddressEntity, HostEntity>>(); 
            Boolean unfixable = false;


            foreach (AddressEntity a in unt)
            {
                // An address without a host cannot be fixed here; it only sets unfixable, which
                // adds a warning at the end.
                HostEntity h = a.Host;

                if (h == null)
                {
                    OutputLog.LOG("Address " + a.Address + "<<" + a.ServiceDomain.Name + " has no host assigned!", OutputLog.LOG_TYPE.ERROR);
                    unfixable = true;
                    continue;
                }

                if (h.Infrastructure) // has no applications
                {
                    continue;
                }

                // A host whose only address is this one and that has applications keeps the
                // address; it is reported at the end together with its application names.
                if (h.Addresses.Count == 1 
                    && h.Applications.Count > 0) // example: use case #199: an embedded-gateway, no infrastructure service, no 'special consumers'
                {
                    oneAddressPerHosts.Add(new Tuple<AddressEntity, HostEntity>(a, h));
                    continue;
                }

                // For example, a host with three addresses, one of them untouched, loses that one
                // and keeps two. needsDbSave is set before the result is checked, so a failed
                // delete still reports that a save is needed.
                if (h.Addresses.Count > 1)
                {
                    OutputLog.LOG("Deleting " + a.Address + "<<" + a.ServiceDomain.Name, OutputLog.LOG_TYPE.APPLIED);
                    // A single-address host without applications matches neither branch here; the
                    // host-deletion pass below handles it.
                    Boolean ret = h.DeleteAddress(a, out String errMsg);
                    needsDbSave = true;
                    if (!ret)
                    {
                        OutputLog.LOG("Internal error. Deleting address " + a.Address + "failed. " + errMsg, OutputLog.LOG_TYPE.ERROR);
                        unfixable = true;
                        continue;
                    }
                    ++count;
                    continue;
                }
            }

            if (count > 0)
            {
                OutputLog.LOG("Deleted " + count.ToString() + " unused addresses.", OutputLog.LOG_TYPE.ERROR);
                // Re-queried so that the later passes see only the addresses that survived the
                // deletions.
                unt = getUntouched();
            }

            Int32 count3 = 0;
            Boolean nonEmptyHost = false;
            if (unt.Count > 0)
            {
                // Addresses whose host has no applications cause the whole host to be deleted, for
                // example a single-address host skipped in the first pass.
                List<AddressEntity> emptyHostAddrs = unt.FindAll(
                    a => !a.Host.Infrastructure
                    && a.Host.Applications.Count == 0);

                if (emptyHostAddrs.Count > 0)
                {
                    foreach (AddressEntity a in emptyHostAddrs)
                    {
                        OutputLog.LOG("Deleting " + a.Host.VerboseName, OutputLog.LOG_TYPE.APPLIED);
                        a.Host.Delete();
                        needsDbSave = true;
                    }
                    OutputLog.LOG("Deleted " + emptyHostAddrs.Count.ToString() + " hosts.", OutputLog.LOG_TYPE.ERROR);
                    // Re-queried again after the host deletions.
                    unt = getUntouched();
                }

                if (unt.Count > 0)
                {
                    foreach (AddressEntity addr in unt)
                    {
                        // Single-address hosts with applications are skipped here because they are
                        // reported separately below with their applications.
                        if (null != oneAddressPerHosts.Find(e => e.Item1 == addr))
                            continue;

                        OutputLog.LOG("Address not in the Registry but still in SoaScape: " + addr.Address + "<<" + addr.ServiceDomain.Name, OutputLog.LOG_TYPE.APPLIED);
                        ++count3;
                    }
                    if (count3 > 0)
                    {
                        // nonEmptyHost records that c_errAddr was already added, so the block
                        // below does not add it a second time.
                        WarningList.Add(c_errAddr);
                        nonEmptyHost = true;
                    }
                }
            }

            // These addresses are kept but logged as errors with their host's application names.
            if (oneAddressPerHosts.Count > 0)
            {
                foreach (Tuple<AddressEntity, HostEntity> item in oneAddressPerHosts)
                    {
                        String s = String.Join(", ", item.Item2.Applications.ConvertAll<String>(a => a.Name));
                        OutputLog.LOG("Address not in the Registry but still in SoaScape: " + item.Item1.ServiceDomain.Name + "> " + item.Item1.Address + ", host " + item.Item2.Name + (item.Item2.Applications.Count == 0 ? ")" : " with application(s): " + s), OutputLog.LOG_TYPE.ERROR);
                    }
                if (!nonEmptyHost)
                    WarningList.Add(c_errAddr);
            }

            // Any address without a host or any failed delete produces this extra warning.
            if (unfixable)
            {
                WarningList.Add("Could not delete some superfluous addresses, see the \"AddrCleanup\" log");
            }

            // Closes the "AddrCleanup" log opened at the start of this method.
            OutputLog.CLOSE_LOG();

            return needsDbSave;
        }


        /// <summary>
        /// Returns a new list on each call: untouched addresses whose host is not infrastructure.
        /// It is re-queried after deletions instead of reusing an earlier list.
        /// </summary>
        private static List<AddressEntity> getUntouched()
        {
            return SoaBrowser.AllAddresses.FindAll(a => !a.Touched && !a.Host.Infrastructure);
        }

        /// <summary>
        /// Internally sorts suspects and also invokes database save (if needed)
        /// </summary>
        /// <param name="suspects"></param>
        /// <param name="databaseSaveNeeded"></param>
        public static void ProcessIncorrectRouting(List<Entity> suspects, String info, out Boolean databaseSaveNeeded)
        {
            using (SoaGui.FormList fl = new SoaGui.FormList(null, suspects, info, true, true, null, true))
            {
                fl.Icon = SoaGui.FsB.GetIcon();
                fl.InfoText = "Select endpoints to be placed on the list of \"special endpoints\" of their respective gateway. ";
                fl.ShowDialog(SoaGui.FsB.MasterForm);

                // Every selected entity is cast to EndpointRegistry, so the suspects passed in
                // must be of that type. Each selected endpoint gets info as LastError and is
                // declared special. A save is needed only when at least one was selected.
                List<EndpointRegistry> eps = fl.SelectedEntities.Cast<EndpointRegistry>().ToList();
                foreach (EndpointRegistry ep in eps)
                {
                    ep.LastError = info;
                }

                if (eps.Count > 0)
                {
                    RegistryAccessor.CurrentRegistry.DeclareSpecials(eps);
                    databaseSaveNeeded = true;
                }
                else
                    databaseSaveNeeded = false;

                return;
            }
        }

        /// <summary>
        /// Note: Reading a policy means that the routing can be interpreted by the policy. 
        /// Without reading the policy the endpoint must be declared as "Infrastructure API" or "has alt routing"
        /// </summary>
        /// <param name="failed"></param>
        /// <param name="suspects"></param>
        /// <param name="needsDbSave"></param>
        public static List<Entity> ProcessUnreadableEndpoints(List<Entity> failed, out List<Entity> suspects, out Boolean needsDbSave)
        {
            // If any endpoint failed and the user does not answer Yes, the method returns at once
            // with an empty list and no save flag. An empty failed list skips the prompt and also
            // returns an empty list.
            suspects = new List<Entity>();
            List<Entity> retryList = new List<Entity>();
            needsDbSave = false;

            if (failed.Count > 0)
            {
                if (SoaGui.FsB.PROMPT_WARNING("Reconciler failed to read " + failed.Count.ToString() + " Endpoints\r\nRespond with \"Yes\" if that has been expected.\r\nRespond with \"No\" if you suspect a processing error. DO NOT SAVE THE DATABASE!", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    // return an empty retry list and expect that the caller will exit processing - not move to versin processing etc.
                    return retryList;
                }
            }

            // don't know if this kind of filtering is necessary for reading errors ... but proofing data should be as accurate as we can make it!
            List<Entity> descriptionMatches = new List<Entity>();
            List<Entity> urlMatches = new List<Entity>();
            foreach (Entity e in failed)
            {
                // Entries in failed are expected to be EndpointRegistry.
                EndpointRegistry eRe = e as EndpointRegistry;

                // No endpoint with this registry folder Url in the service domain means a new or
                // changed Url, and the entry goes to urlMatches. A hit means a known endpoint and
                // goes to descriptionMatches.
                if (eRe.ServiceDomain.EndpointWithRegistryUrl(eRe.UrlRegistryFolder) == null)
                {
                    urlMatches.Add(eRe);
                }
                else
                {
                    descriptionMatches.Add(eRe);
                }
            }


            if (descriptionMatches.Count > 0) // known endpoint where Registry info may have changed
            {
                List<EndpointRegistry> retryListKnown = descriptionMatches.ConvertAll<EndpointRegistry>(e => e as EndpointRegistry);
                // Each group is re-read separately so that the log and dialog wording distinguish
                // unchanged from modified or new endpoints. Still-failing endpoints from both
                // groups are collected in the returned list.
                retryList.AddRange(ReReadAndShow(retryListKnown, true, out List<Entity> susp, out Boolean dbSave));
                suspects.AddRange(susp);
                // The bitwise OR keeps the save flag once either group needed it.
                needsDbSave = needsDbSave | dbSave;
            }

            if (urlMatches.Count > 0) // modified Url or new endpoint
            {
                List<EndpointRegistry> retryListUnknown = urlMatches.ConvertAll<EndpointRegistry>(e => e as EndpointRegistry);
                retryList.AddRange(ReReadAndShow(retryListUnknown, false, out List<Entity> susp, out Boolean dbSave));
                suspects.AddRange(susp);
                needsDbSave = needsDbSave | dbSave;
            }

            return retryList;
        }

        /// <summary>
        /// Reloads only the listed endpoints. suspects and needsDbSave come straight from that
        /// LoadEndpoints call. If any still fail, the count is logged and a modal panic list is
        /// shown. Policies are then reloaded in every case, and the still-failing endpoints are
        /// returned.
        /// </summary>
        public static List<Entity> ReReadAndShow(List<EndpointRegistry> retryList, Boolean known, out List<Entity> suspects, out Boolean needsDbSave)
        {
            List<Entity> failed;

            // Inserted into the log and dialog text. For example, known=true, 4 retried and 1
            // failed logs "Re-reading 4 (unchanged) endpoint(s), out of which failed: 1".
            String links = known ? " (unchanged) " : " MODIFIED/NEW ";

            SoaScapeAuth auth = ((Form1)SoaGui.FsB.MasterForm).RegistryAuthentication;
            RegistryAccessor.CurrentRegistry.LoadEndpoints(auth, ShowProgress, out suspects, out failed, out needsDbSave, retryList);

            if (failed.Count > 0)
            {
                OutputLog.LOG("Re-reading " + retryList.Count.ToString() + links + "endpoint(s), out of which failed: " + failed.Count.ToString(), OutputLog.LOG_TYPE.ERROR);

                using (SoaGui.FormList fl2 = new SoaGui.FormList(null, failed, "Reconciler could not read", true, true, null, false))
                {
                    fl2.Icon = SoaGui.FsB.GetIcon();
                    fl2.InfoText = "TECHNICAL ERRORS when reading \"index.xml\" files of these " + links + " endpoints (two attempts!). " + Environment.NewLine
                        + "Do not proceed! Check the log files RegLoad and RegLoadRetry and reload the API Registry.";
                    fl2.ShowPanic(true);
                    fl2.ShowDialog(SoaGui.FsB.MasterForm);
                }
            }
            else
            {
                OutputLog.LOG("Re-reading of " + retryList.Count.ToString() + " MODIFIED/NEW endpoint(s) succeded.", OutputLog.LOG_TYPE.ERROR);
            }

            // LoadPolicies takes no endpoint list, so it reloads policies whether or not the retry
            // succeeded.
            RegistryAccessor.CurrentRegistry.LoadPolicies(auth, Unifier.SpecialProcessing, ShowProgress);
            return failed;
        }


        /// <summary>
        /// Sorts each endpoint into one of three lists. If a routing the user chose earlier is
        /// stored on the intermediary and is still one of the policy's candidate routings, the
        /// endpoint is resolved. If the stored routing is no longer a candidate, it is invalidated.
        /// With nothing stored, it is left to do. Only when something is not resolved is the dialog
        /// shown.
        /// </summary>
        public static void ProcessUnresolvedHttpRoutings(List<EndpointRegistry> unresolved, out Boolean needsDbSave)
        {
            needsDbSave = false;

            List<EndpointRegistry> resolved = new List<EndpointRegistry>();
            List<EndpointRegistry> leftToDo = new List<EndpointRegistry>();
            List<EndpointRegistry> invalidated = new List<EndpointRegistry>();

            foreach (EndpointRegistry ep in unresolved)
            {
                if (ep.Intermediary.Exceptions.TryGetUserRouting(ep, out String replacementProtectedUrl))
                {
                    //first we confirm that it is the routing requested. This is a just double-check.

                    if ((ep.Tag as EndpointPolicy).AccessInfo.MultipleHttpRoutings.Find(s => s.Equals(replacementProtectedUrl, StringComparison.OrdinalIgnoreCase)) != null)
                        resolved.Add(ep);
                    else
                        invalidated.Add(ep);
                }
                else
                {
                    leftToDo.Add(ep);
                }
            }

            // Each endpoint lands in exactly one list, so equal counts mean every one was
            // resolved, and no dialog or save is needed.
            if (unresolved.Count == resolved.Count)
                return;

            needsDbSave = AskUserToResolveRoutings(leftToDo, invalidated, SoaGui.FsB.MasterForm);
        }


        /// <summary>
        /// Gathers previously resolved routings per API gateway, passing that gateway's invalidated
        /// endpoints; a null result leaves the gateway out. Invalidated endpoints are then shown as
        /// unresolved. Cancel returns false and changes nothing. OK rebuilds the user routings and
        /// stores the rest as unresolved, returning true.
        /// </summary>
        public static Boolean AskUserToResolveRoutings(List<EndpointRegistry> toDo, List<EndpointRegistry> invalidated, Form formOwner)
        {
            Dictionary<IntermediaryEntity, List<EndpointRegistry>> alreadyResolved = new Dictionary<IntermediaryEntity, List<EndpointRegistry>>();

            foreach (IntermediaryEntity im in SoaBrowser.AllIntermediaries.FindAll(im => im.IsApiGateway))
            {
                List<EndpointRegistry> invAfter = invalidated.FindAll(e => e.Intermediary == im);

                List<EndpointRegistry> res = im.GetUserResolvedRoutings(invAfter);
                if (res != null)
                {
                    alreadyResolved.Add(im, res);
                }
            }

            toDo.AddRange(invalidated);

            using (FormUserHttpRouting ur = new FormUserHttpRouting())
            {
                ur.Unresolved = toDo;
                ur.AlreadyResolved = alreadyResolved;
                ur.Icon = SoaGui.FsB.GetIcon();
                ur.Owner = formOwner;
                ur.StartPosition = FormStartPosition.CenterParent;
                if (ur.ShowDialog(formOwner) == DialogResult.Cancel)
                {
                    return false;
                }

                // User routings are rebuilt before the leftovers are recorded on the registry.
                rebuildUserDefinedRoutings(ur.Resolved);
                RegistryAccessor.CurrentRegistry.SetUnresolvedRoutings(ur.RemainedUnresolved); // duplication of Reconciler functionality (but we need to work in between these two)         
                return true;
            }
        }

        /// <summary>
        /// Replaces each listed gateway's user-defined routings and tags them with the Windows
        /// account name of the current process. Gateways missing from the dictionary keep their
        /// routings.
        /// </summary>
        private static void rebuildUserDefinedRoutings(Dictionary<IntermediaryEntity, List<EndpointRegistry>> resolved)
        {
            String user = "Created in a session of: " + System.Security.Principal.WindowsIdentity.GetCurrent().Name;

            foreach (KeyValuePair<IntermediaryEntity,List<EndpointRegistry>> kvp in resolved)
            {
                kvp.Key.ReplaceUserDefinedRouting(kvp.Value, user);
            }
        }

        /// <summary>
        /// Lets the user declare endpoints with alternative routing as infrastructure services; 
        /// the remaining ones are declared as special endpoints of their gateway.
        /// </summary>
        /// <param name="suspects"></param>
        /// <param name="databaseSaveNeeded"></param>
        public static void ProcessAtypicalEndpoints(List<Entity> suspects, out Boolean databaseSaveNeeded)
        {
            databaseSaveNeeded = false;

            // Removes from suspects the endpoints whose alternative routing is new, unchanged or
            // changed. If none remain, its save flag is the result and no dialog is shown.
            filterAlternativeRouting(suspects, out databaseSaveNeeded);

            if (suspects.Count == 0)
                return;

            // Any suspect left over is declared below, either as infrastructure or as special, so
            // a save is always needed from here on.
            databaseSaveNeeded = true;

            using (SoaGui.FormList fl = new SoaGui.FormList(null, suspects, "Routing without \"Protected Endpoints\"", true, true, null, true))
            {
                fl.Icon = SoaGui.FsB.GetIcon();
                fl.InfoText = "Select endpoints that are exposing \"infrastructure services\". " + Environment.NewLine
                        + "The remaining (not selected) endpoints will be placed on the list of \"special endpoints\" of their respective gateway. ";
                fl.ShowDialog(SoaGui.FsB.MasterForm);

                // Selected endpoints leave the suspects list, and the unselected ones stay to be
                // declared special.
                suspects.RemoveAll(ep => fl.SelectedEntities.Contains(ep));

                List<EndpointRegistry> infraEps = fl.SelectedEntities.Cast<EndpointRegistry>().ToList();
                if (infraEps.Count > 0)
                {
                    SoaGui.FsB.INFORM("The following endpoints are declared being Infrastructure:" + Environment.NewLine
                                        + String.Join(Environment.NewLine, infraEps.ConvertAll<String>(e => e.VerboseName + ", alternative routing: " + e.Flags.ToString())));
                }

                // Each selected endpoint is marked infrastructure and then declared. If
                // declaration fails, the mark is reverted and the endpoint rejoins suspects, so it
                // becomes special instead.
                foreach (EndpointRegistry ep in infraEps)
                {
                    ep.InfrastructureService = true;
                    if (!declareInfraEp(ep))
                    {
                        suspects.Add(ep);
                        ep.InfrastructureService = false; // there was an error
                    }
                }

                if (suspects.Count > 0)
                {
                    RegistryAccessor.CurrentRegistry.DeclareSpecials(suspects.Cast<EndpointRegistry>().ToList());
                }
            }
        }


        /// <summary>
        /// Checks each suspect against its database endpoint reached via the gateway. A new
        /// endpoint with no HTTP routing, non-standard routing or no policy is declared
        /// infrastructure. A known endpoint is compared on four routing flags. For example,
        /// NO_POLICY in both leaves silently, NO_POLICY against NO_HTTP_ROUTING is a change, and
        /// zero in both stays a suspect.
        /// </summary>
        private static void filterAlternativeRouting(List<Entity> suspects, out Boolean databaseSaveNeeded)
        {
            databaseSaveNeeded = false;

            List<EndpointRegistry> newAlts = new List<EndpointRegistry>();
            List<EndpointRegistry> changedAlts = new List<EndpointRegistry>();
            Dictionary<EndpointRegistry, String> modified = new Dictionary<EndpointRegistry, string>();
            List<String> msg = new List<String>();

            // With no suspects the flag stays false and no dialog appears.
            if (suspects.Count == 0)
                return;

            // The loop runs over a copy because suspects is modified inside it.
            foreach (EndpointRegistry ep in suspects.Cast<EndpointRegistry>().ToList())  // note: a copy of the list of suspects
            {
                EndpointDB epRuntime = RegistryAccessor.CurrentRegistry.GetEndpointDBviaGateway(ep);

                if (epRuntime == null) // no endpoints for such a gateway existed yet
                {
                    // This mask leaves out NO_PROTECTED_URL, so a new endpoint flagged only with
                    // that stays a suspect.
                    if ((ep.Flags & (EndpointEntity.Markings.NO_HTTP_ROUTING | EndpointEntity.Markings.NON_STANDARD_HTTP_ROUTING | EndpointEntity.Markings.NO_POLICY)) != 0)
                    {
                        if (declareInfraEp(ep))
                        {
                            OutputLog.LOG("!!New Endpoint with alternative routing: (" + ep.Flags.ToString() + ") >> " + ep.LongName, OutputLog.LOG_TYPE.ERROR);
                            suspects.Remove(ep);
                            newAlts.Add(ep);
                            databaseSaveNeeded = true;
                        }
                    }
                }
                else
                {
                    EndpointEntity.Markings regAltRouting = ep.Flags & (EndpointEntity.Markings.NO_PROTECTED_URL | EndpointEntity.Markings.NO_HTTP_ROUTING | EndpointEntity.Markings.NO_POLICY | EndpointEntity.Markings.NON_STANDARD_HTTP_ROUTING);
                    EndpointEntity.Markings databaseAltRouting = epRuntime.Flags & (EndpointEntity.Markings.NO_PROTECTED_URL | EndpointEntity.Markings.NO_HTTP_ROUTING | EndpointEntity.Markings.NO_POLICY | EndpointEntity.Markings.NON_STANDARD_HTTP_ROUTING);

                    if (regAltRouting == 0 && databaseAltRouting == 0) // normal routing: i.e., without cause to change anything
                        continue;

                    // Identical non-zero flags, or an infrastructure database endpoint that the
                    // registry now shows as normal, count as already settled. The endpoint is
                    // dropped from suspects without a message.
                    if ( (databaseAltRouting != 0 && (databaseAltRouting == regAltRouting)) ||
                        (epRuntime.InfrastructureService && (regAltRouting == 0)) // just a convention: we don't want to harm a correctly set EP
                    )
                    {
                        suspects.Remove(ep);
                        continue;
                    }

                    changedAlts.Add(ep);
                    suspects.Remove(ep);
                    // Message example: registry flags zero and not infrastructure, with database
                    // flags NO_POLICY, gives "X changed, now it has no special routing (Flags: 0).
                    // It was: NO_POLICY".
                    String ri = regAltRouting == 0 ? "has no special routing (Flags: " : "provides a non-HTTP routing (";
                    String rr = ep.InfrastructureService ? " is an Infrastructure API" : ri + ep.Flags + ")";
                    // Here the unmasked database flags are printed, with "standard routing" when
                    // they are all zero.
                    String ad = epRuntime.Flags == 0 ? "standard routing" : epRuntime.Flags.ToString();
                    modified[ep] = epRuntime.VerboseName + " changed, now it " + rr + ". It was: " + ad;
                    databaseSaveNeeded = true;
                }
            }

            if (newAlts.Count > 0)
            {
                String newds = String.Join(", ", newAlts.ConvertAll<String>(e => e.LongName + " (" + e.Flags.ToString() + ")"));
                SoaGui.FsB.INFORM("The following NEW endpoints have alternative routings: " + Environment.NewLine + newds);
            }

            if (changedAlts.Count > 0)
            {
                // Sorted with the default comparer before the lines are collected, so the dialog
                // lists the changes in that order.
                changedAlts.Sort();

                foreach(EndpointRegistry eRe in changedAlts)
                    msg.Add(modified[eRe]);

                String bodyText = "The listed endpoints cannot be updated and must be deleted manually!";

                // One dialog lists every change. These endpoints are no longer suspects, so this
                // method declares none of them special or infrastructure.
                SoaGui.FormDlg md = new SoaGui.FormDlg("Endpoints with alternative routings or 'Infrastructure APIs' changed", String.Join("\r\n", msg), bodyText, SoaGui.FormDlg.Style.Ok);
                md.ShowDialog();
            }

            return;
        }

        /// <summary>
        /// Registers the endpoint as an infrastructure service of its intermediary. On failure it
        /// shows a blocking message with the error and returns false.
        /// </summary>
        private static Boolean declareInfraEp(EndpointRegistry infraEp)
        {
            if (!infraEp.Intermediary.AddInfraServiceFromRegistry(infraEp, out String error))
            {
                SoaGui.FsB.INFORM_BLOCK("Cannot declare " + infraEp.VerboseName + "as Infrastructure service >> " + error);
                return false;
            }

            return true;
        }

        #region messages and progress reporting

        /// <summary>
        /// Initialize always shows the fixed text "STARTED"; other steps get formatted text. Like
        /// the other Show methods, it sends a PipelineMessage through Invoke, which waits until the
        /// form has handled it.
        /// </summary>
        private static void ShowStart(PipeLineStep step, String extension = "", Boolean replace = false)
        {
            String txt;
            if (step == PipeLineStep.Initialize)
            {
                txt = "STARTED";
            }
            else
            {
                txt = getMessageText(step, extension, PipeLineStage.Start);
            }
            PipelineMessage msg = new PipelineMessage(step, PipeLineStage.Start, true) { Text = txt };
            ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() =>
            {
                ((Form1)SoaGui.FsB.MasterForm).ShowPipelineProgress(msg);
            }));
        }

        /// <summary>
        /// Uses the End stage, so the text carries c_okString.
        /// </summary>
        private static void ShowEnd(PipeLineStep step, String extension = "")
        {
            PipelineMessage msg = new PipelineMessage(step, PipeLineStage.End, true) { Text = getMessageText(step, extension, PipeLineStage.End) };
            ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() => {
                ((Form1)SoaGui.FsB.MasterForm).ShowPipelineProgress(msg);
            }));
        }

        /// <summary>
        /// Same as ShowEnd, but NeedsAttention is set.
        /// </summary>
        private static void ShowEndWithWarning(PipeLineStep step, String extension = "")
        {
            PipelineMessage msg = new PipelineMessage(step, PipeLineStage.End, true) { Text = getMessageText(step, extension, PipeLineStage.End), NeedsAttention = true };
            ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() => {
                ((Form1)SoaGui.FsB.MasterForm).ShowPipelineProgress(msg);
            }));
        }

        /// <summary>
        /// The message uses the Progress stage, but the text is built for Failed, so it ends with a
        /// non-breaking space and "Failed". The error itself goes into Error.
        /// </summary>
        private static void ShowError(PipeLineStep step, String error, String extension = "")
        {
            PipelineMessage msg = new PipelineMessage(step, PipeLineStage.Progress, false) 
                { Error = error, Text = getMessageText(step, extension, PipeLineStage.Failed) };
            ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() => {
                ((Form1)SoaGui.FsB.MasterForm).ShowPipelineProgress(msg);
            }));
        }

        /// <summary>
        /// Callback passed to LoadEndpoints and LoadPolicies; it ignores both arguments and returns
        /// true.
        /// </summary>
        private static Boolean ShowProgress(int count, string group)
        {
            return true;
        }

        /// <summary>
        /// Completed shows the loaded text, plus the Url for non-file access. Cancelled shows the
        /// cancel text. Any other step sends empty text.
        /// </summary>
        private static void ShowCompletion(PipeLineStep step)
        {
            String info = "";
            if (step == PipeLineStep.Completed)
            {
                info = "API Registry is loaded." + (RegistryAccessor.AccessType != SoaScapeReg.RegistryAccessType.File ? " from: " + RegistryAccessor.CurrentRegistry.Url : "");
            }
            else if (step == PipeLineStep.Cancelled)
            {
                info = "Loading of the API Registry has been cancelled.";
            }

            PipelineMessage msg = new PipelineMessage(step, PipeLineStage.AllEnded, true) { Text = info};

            ((Form1)SoaGui.FsB.MasterForm).Invoke((Action)(() =>
            {
                 ((Form1)SoaGui.FsB.MasterForm).ShowPipelineProgress(msg);
            }));
        }

        /// <summary>
        /// With S being step.ToString() passed through SeparateCamelCase: an empty extension gives
        /// "S" followed by a space; an extension E gives "S (E)" with a non-breaking space before
        /// the parenthesis. End appends c_okString. Progress and AllEnded append nothing. Any other
        /// stage appends a non-breaking space and its name, for example "Start" or "Failed".
        /// </summary>
        private static String getMessageText(PipeLineStep step, String extension, PipeLineStage stage)
        {                     
            String decorationEnd = "";

            switch (stage)
            {
                case PipeLineStage.AllEnded:
                case PipeLineStage.Progress:
                    break;
                default:
                    decorationEnd = stage == PipeLineStage.End ? c_okString : '\x00a0' + stage.ToString();
                    break;
            }

            String txt = "";
            String separated = UtilString.SeparateCamelCase(step.ToString());
            txt = String.IsNullOrWhiteSpace(extension) ? '"' + separated + "\" " : '"' + separated + c_extStr1 + extension + c_extStr2;

            return txt + decorationEnd;
        }

        #endregion
    }
}
