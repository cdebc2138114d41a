/*
 * Acts as the static hub that ties the reconciler's windows to the loaded database model. It keeps
 * process-wide flags in static fields: a pending-save flag with its reasons, a Ctrl-key "special
 * processing" flag, a mute setting and an include-disabled-endpoints setting, the last two
 * persisted to user settings. It finds each window through Application.OpenForms, forwards model
 * changes to the other windows and recolours their save buttons. Saving runs maySaveDb, then
 * createBackup (which may open a cleanup dialog), then SoaBrowserProxy.SaveEntireDB. Consistency
 * checks run Detect* queries that all end in processSuspects, which either logs counts or lists
 * suspects for deletion.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

using ServiceUseLog;
using SoaGui;
using SoaScapeLib;
using SoaScapeRep;
using SoaScapeReg;

using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;

namespace Reconciler;

/// <summary>
/// Every member is static, so the clipboard, the reasons list and all flags are shared by every
/// window for the life of the process.
/// </summary>
[SupportedOSPlatform("windows")]
public static class Unifier
{
    /// <summary>
    /// Stays null until SetClipboard is called, so AppendClipboard must not run before SetClipboard
    /// or it throws a NullReferenceException.
    /// </summary>
    public static List<Entity>? ClipBoard { get; private set; } = null;

    /// <summary>
    /// Reasons pile up across DatabaseSaveNeeded calls, duplicates included, and are also added
    /// when saveNeeded is false; only a successful SaveDB replaces the list with a new empty one.
    /// </summary>
    public static List<string> SaveRequiredReasons { get; private set; } = new();
    /// <summary>
    /// Set or cleared by DatabaseSaveNeeded, OR-ed in by verifyDB and CorrectInconsitencies, and
    /// cleared by a successful SaveDB; ShowStatusDbButton reads it through DatabaseNeedsSave.
    /// </summary>
    private static bool c_databaseNeedsSave = false;
    /// <summary>
    /// Written only by CheckSpecialProcessing, so it keeps the Ctrl state from the last call that
    /// passed setSpecial = true, or false when setSpecial was false.
    /// </summary>
    private static bool c_specials = false;
    private static bool c_mute = false;
    private static bool c_includeDisabledEndpoints = false;

    /// <summary>
    /// Raw Win32 import; callers go through the public GetAsyncKeyState wrapper, which avoids this
    /// call off Win32NT.
    /// </summary>
    [DllImport("user32.dll", EntryPoint = "GetAsyncKeyState")]
    private static extern short getAsyncKeyStateUser32(int vKey);
    // Getting the status of SHIFT & other keys; without user32 (Mono on Linux) only the Ctrl key (0x11) is read, from Control.ModifierKeys
    public static short GetAsyncKeyState(int vKey) => Environment.OSVersion.Platform == PlatformID.Win32NT ? getAsyncKeyStateUser32(vKey)
        : (short)(vKey == 0x11 && (Control.ModifierKeys & Keys.Control) != 0 ? -0x8000 : 0);

    public static bool DatabaseNeedsSave { get => c_databaseNeedsSave; }
    public static bool SpecialProcessing { get => c_specials; }
    /// <summary>
    /// The setter pushes the value to OutputLog at once and writes user settings only when the
    /// stored value differs, so setting the same value twice saves nothing.
    /// </summary>
    public static bool Mute
    {
        get => c_mute;
        set
        {
            c_mute = value;
            OutputLog.Mute = c_mute;
            if (Properties.Settings.Default.Mute != c_mute)
            {
                Properties.Settings.Default.Mute = c_mute;
                Properties.Settings.Default.Save();
            }
        }
    }
    /// <summary>
    /// Same persist-on-change pattern as Mute, but nothing else is notified; readers pick up the
    /// new value on their next read.
    /// </summary>
    public static bool IncludeDisabledEndpoints
    {
        get => c_includeDisabledEndpoints;
        set
        {
            c_includeDisabledEndpoints = value;
            if (Properties.Settings.Default.IncludeDisabledEndpoints != c_includeDisabledEndpoints)
            {
                Properties.Settings.Default.IncludeDisabledEndpoints = c_includeDisabledEndpoints;
                Properties.Settings.Default.Save();
            }
        }
    }
    /// <summary>
    /// Loads Mute and IncludeDisabledEndpoints straight into the fields without going through the
    /// setters, so no settings save happens. It also turns both FsB show-special flags off on every
    /// call.
    /// </summary>
    public static void Initialize()
    {
        c_mute = Properties.Settings.Default.Mute;
        OutputLog.Mute = c_mute;
        c_includeDisabledEndpoints = Properties.Settings.Default.IncludeDisabledEndpoints;
        FsB.ShowSpecialConsumers = false;
        FsB.ShowSpecialEndpoints = false;
    }

    /// <summary>
    /// Stores the caller's list reference, not a copy, so a later AppendClipboard also grows the
    /// list the caller passed in.
    /// </summary>
    public static void SetClipboard(List<Entity> entities)
    {
        ClipBoard = entities;
    }
    /// <summary>
    /// Precondition: SetClipboard must have run first; the null-forgiving operator only silences
    /// the compiler.
    /// </summary>
    public static void AppendClipboard(List<Entity> entities)
    {
        ClipBoard!.AddRange(entities);
    }
    /// <summary>
    /// Sets the flag (false clears it), adds a non-null reason and recolours every open window's
    /// save button. It returns the proxy's database lock state, not the flag. Example:
    /// DatabaseSaveNeeded() with defaults sets the flag true and adds no reason.
    /// </summary>
    public static bool DatabaseSaveNeeded(bool saveNeeded = true, string? reason = null)
    {
        c_databaseNeedsSave = saveNeeded;
        if (reason is not null) SaveRequiredReasons.Add(reason);
        propagateDbSaveStatus();
        return SoaBrowserProxy.IsDatabaseLocked;
    }

    /// <summary>
    /// List form of the overload above. All reasons are appended even when saveNeeded is false, and
    /// a null list throws in AddRange.
    /// </summary>
    public static bool DatabaseSaveNeeded(bool saveNeeded, List<string> reasons)
    {
        c_databaseNeedsSave = saveNeeded;
        SaveRequiredReasons.AddRange(reasons);
        propagateDbSaveStatus();
        return SoaBrowserProxy.IsDatabaseLocked;
    }

    /// <summary>
    /// Tests the high bit of the Ctrl key state. The stored flag is the key state AND setSpecial,
    /// but the return value is the raw key state. Example: with Ctrl held and setSpecial false,
    /// c_specials becomes false and the method returns true.
    /// </summary>
    public static bool CheckSpecialProcessing(bool setSpecial = true)
    {
        bool isSpcial = (GetAsyncKeyState(0x11) & 0x8000) != 0;
        c_specials = isSpcial & setSpecial;
        return isSpcial;
    }

    /// <summary>
    /// Same Ctrl test as CheckSpecialProcessing but leaves c_specials untouched.
    /// </summary>
    public static bool PeekSpecialProcessing() =>
        (GetAsyncKeyState(0x11) & 0x8000) != 0;
    /// <summary>
    /// Calls ModelChanged(key, false, dom) on each open Services, Policy, Infra, Portfolio and
    /// master window. The window whose exact runtime type matches the sender is skipped, so the
    /// originator does not get its own change back. A subclass of one of these types would not
    /// count as a match. Reporting and architecture windows are not notified here.
    /// </summary>
    public static void PropagateChange(Form sender, ModelEvent key, ServiceDomainEntity? dom = null)
    {
        if (sender.GetType() != typeof(FormServices))
        {
            FormServices? aForm = GetServicesForm();
            if (aForm != null && !aForm.IsDisposed) aForm.ModelChanged(key, false, dom);
        }
        if (sender.GetType() != typeof(FormPolicy))
        {
            FormPolicy? aForm = GetPolicyForm();
            if (aForm != null && !aForm.IsDisposed) aForm.ModelChanged(key, false, dom);
        }
        if (sender.GetType() != typeof(FormInfra))
        {
            FormInfra? aForm = GetInfraForm();
            if (aForm != null && !aForm.IsDisposed) aForm.ModelChanged(key, false, dom);
        }
        if (sender.GetType() != typeof(FormPortfolio))
        {
            FormPortfolio? aForm = GetPortfolioForm();
            if (aForm != null && !aForm.IsDisposed) aForm.ModelChanged(key, false, dom);
        }
        if (sender.GetType() != typeof(Form1))
        {
            Form1? aForm = getMasterForm();
            if (aForm != null && !aForm.IsDisposed) aForm.ModelChanged(key, false, dom);
        }
    }
    /// <summary>
    /// Recolours the save button of up to six open windows from the current flag. The reporting
    /// window is also told to require verification, but only while a save is pending.
    /// </summary>
    private static void propagateDbSaveStatus()
    {
        Form1? formMst = getMasterForm();
        if (formMst is not null) ShowStatusDbButton(formMst.GetDbSaveButton());
        FormPortfolio? portFrm = GetPortfolioForm();
        if (portFrm is not null) ShowStatusDbButton(portFrm.GetDbSaveButton());
        FormInfra? infraFrm = GetInfraForm();
        if (infraFrm is not null) ShowStatusDbButton(infraFrm.GetDbSaveButton());
        FormServices? svcFrm = GetServicesForm();
        if (svcFrm is not null) ShowStatusDbButton(svcFrm.GetDbSaveButton());
        FormPolicy? policyFrm = GetPolicyForm();
        if (policyFrm is not null) ShowStatusDbButton(policyFrm.GetDbSaveButton());
        FormReporting? reportingFrm = getReportingForm();
        if (reportingFrm is not null) ShowStatusDbButton(reportingFrm.GetDbSaveButton());
        if (reportingFrm is not null && c_databaseNeedsSave) reportingFrm.RequireVerification();
    }
    /// <summary>
    /// Colour rules: no pending save gives LightGray; a pending save with the database unlocked
    /// gives Orange; a pending save with the database locked gives a fixed RGB colour. The owning
    /// tool strip is refreshed only when the colour actually changes. Exceptions are logged, not
    /// rethrown.
    /// </summary>
    public static void ShowStatusDbButton(ToolStripItem toolSaveDB)
    {
        if (toolSaveDB is null) return;
        try
        {
            Color col = System.Drawing.Color.LightGray;
            if (DatabaseNeedsSave)
            {
                col = !SoaBrowserProxy.IsDatabaseLocked ? toolSaveDB.BackColor = System.Drawing.Color.Orange : Color.FromArgb(233, 63, 46);
            }
            if (col != toolSaveDB.BackColor)
            {
                toolSaveDB.BackColor = col;
                toolSaveDB.Owner.Refresh();
            }
        }
        catch (Exception ex)
        {
            OutputLog.PROCESS_EXCEPTION("Internal error in ShowStatusDbButton", ex);
        }
    }
    /// <summary>
    /// Each window getter takes only the first open instance of its exact form type and reports a
    /// disposed one as null.
    /// </summary>
    private static Form1? getMasterForm()
    {
        Form1? aForm = Application.OpenForms.OfType<Form1>().FirstOrDefault();
        return aForm != null && !aForm.IsDisposed ? aForm : null;
    }
    public static FormPortfolio? GetPortfolioForm()
    {
        FormPortfolio? aForm = Application.OpenForms.OfType<FormPortfolio>().FirstOrDefault();
        return aForm != null && !aForm.IsDisposed ? aForm : null;
    }
    public static FormServices? GetServicesForm()
    {
        FormServices? aForm = Application.OpenForms.OfType<FormServices>().FirstOrDefault();
        return aForm != null && !aForm.IsDisposed ? aForm : null;
    }

    public static FormPolicy? GetPolicyForm()
    {
        FormPolicy? aForm = Application.OpenForms.OfType<FormPolicy>().FirstOrDefault();
        return aForm != null && !aForm.IsDisposed ? aForm : null;
    }

    public static FormInfra? GetInfraForm()
    {
        FormInfra? aForm = Application.OpenForms.OfType<FormInfra>().FirstOrDefault();
        return aForm != null && !aForm.IsDisposed ? aForm : null;
    }

    private static FormArchi2? getArchiForm()
    {
        FormArchi2? aForm = Application.OpenForms.OfType<FormArchi2>().FirstOrDefault();
        return aForm != null && !aForm.IsDisposed ? aForm : null;
    }
    private static FormReporting? getReportingForm()
    {
        FormReporting? aForm = Application.OpenForms.OfType<FormReporting>().FirstOrDefault();
        return aForm != null && !aForm.IsDisposed ? aForm : null;
    }

    /// <summary>
    /// Closes the known secondary windows in a fixed order. A window's closing handler may cancel
    /// Close, so the result comes from re-scanning OpenForms afterwards. It returns true only when
    /// every remaining undisposed form is the master window. An open window of any other type, such
    /// as reporting, makes it return false, as does any open form when no master window exists.
    /// </summary>
    public static bool CloseAllForms()
    {
        FormArchi2? archi2Form = getArchiForm();
        if (archi2Form != null) archi2Form.Close();
        FormInfra? infraForm = GetInfraForm();
        if (infraForm != null) infraForm.Close();
        FormCommand? cmdForm = Application.OpenForms.OfType<FormCommand>().FirstOrDefault();
        if (cmdForm != null && !cmdForm.IsDisposed) cmdForm.Close();
        FormPolicy? polForm = GetPolicyForm();
        if (polForm != null) polForm.Close();
        FormPortfolio? portForm = GetPortfolioForm();
        if (portForm != null) portForm.Close();
        FormServices? apiForm = GetServicesForm();
        if (apiForm != null) apiForm.Close();
        Form1? mainForm = getMasterForm();
        foreach (Form openForm in Application.OpenForms)
        {
            if (!openForm.IsDisposed && openForm != mainForm) return false;
        }
        return true;
    }

    /// <summary>
    /// Prompts only when the database is not locked; an unlocked database still saves if the user
    /// answers Yes. Any answer other than No returns true.
    /// </summary>
    private static bool maySaveDb(Form? owner)
    {
        if (!SoaBrowserProxy.IsDatabaseLocked && FsB.PROMPT("Database is not Locked! Attempt saving anyhow?", MessageBoxButtons.YesNo, "DB Save", owner) == DialogResult.No) return false;
        return true;
    }
    /// <summary>
    /// Same guard and backup as SaveDB, but a backup failure is fatal here: it notifies with
    /// FailureExitRequest and returns before anything is anonymized. Anonymization changes the
    /// in-memory model before SaveEntireDB, so a failed save leaves the model anonymized. infraOnly
    /// chooses AnonymizeInfra over the full Anonymize.
    /// </summary>
    public static bool SaveAnonymizedDB(UtilDB dbUtil, bool infraOnly, Form? owner = null)
    {
        if (!maySaveDb(owner)) return false;
        OutputLog.OPEN_LOG("DB_Save_Anonymized");
        // The out value is createBackup's failure text, not a file name.
        if (!createBackup(out string? dbBackupFile))
        {
            OutputLog.LOG_NOTIFY("Backup failure: " + dbBackupFile + "\r\n\r\nReconciler will exit now.", OutputLog.LOG_TYPE.FailureExitRequest, owner);
            return false;
        }
        OutputLog.OPEN_TRACE("Anonymized-");
        if (infraOnly) SoaBrowser.AnonymizeInfra();
        else SoaBrowser.Anonymize();
        OutputLog.CLOSE_TRACE();
        if (!SoaBrowserProxy.SaveEntireDB(dbUtil, out string? dbSaveResult))
        {
            OutputLog.LOG_NOTIFY("Save of the anonymized database has failed: " + dbSaveResult, OutputLog.LOG_TYPE.INFORM);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Shows the add dialog modally and disposes it. hasChanges is reported even when the dialog is
    /// cancelled, while the created entity is returned only on OK.
    /// </summary>
    public static SoaEntity? PromptUserToAdd(SoaEntity parentEntity, out bool hasChanges, FormAdd.ACTION forcedAction = FormAdd.ACTION.Undefined)
    {
        using (FormAdd entryForm = new(parentEntity, forcedAction))
        {
            DialogResult res = entryForm.ShowDialog();
            hasChanges = entryForm.HasChanges;
            if (res != DialogResult.OK) return null;
            return entryForm.CreatedEntity;
        }
    }

    /// <summary>
    /// Order matters: lock prompt, backup, then save. Unlike the anonymized save, a failed backup
    /// only asks whether to go on. The wait cursor and the log opened below are reset in the
    /// finally block.
    /// </summary>
    public static bool SaveDB(UtilDB dbUtil, bool ignoreLock = false, Form? owner = null)
    {
        bool result = false;
        if (!maySaveDb(owner)) return false;
        OutputLog.OPEN_LOG("DB_Save");
        // 1. copy to backup
        if (!createBackup(out string? dbBackupFile))
        {
            if (FsB.PROMPT("Backup failure: " + dbBackupFile + "\r\n\r\nDo you want to proceed?\r\n\r\n(You are advised to answer 'No' and make a backup via File Explorer before saving)", MessageBoxButtons.YesNo) == DialogResult.No)
                return false;
        }
        try
        {
            Cursor.Current = Cursors.WaitCursor;
            // 2. save
            result = SoaBrowserProxy.SaveEntireDB(dbUtil, out string? dbSaveResult);
            // After a successful save the pending flag and reasons are reset, the save is written
            // to the command log, and each domain's reconciler purges its executed commands. This
            // makes the saved database the new baseline.
            if (result)
            {
                c_databaseNeedsSave = false;
                SaveRequiredReasons = new();
                RegistryReconciler.WriteToCommandLog("Database Saved");
                foreach (var dom in SoaBrowser.AllServiceDomains) dom.Reconciler?.purgeExecutedCommands();
            }
            else OutputLog.LOG_NOTIFY("Database save failed: " + dbSaveResult, OutputLog.LOG_TYPE.INFORM);
        }
        catch (Exception x) { OutputLog.PROCESS_EXCEPTION_NOTIFY("Error while getting the Backup Directory contents", x); result = false; }
        finally { Cursor.Current = Cursors.Default; OutputLog.CLOSE_LOG(); }
        return result;
    }

    /// <summary>
    /// The returned failure text is empty on success. If GetBackupDirectory returns null, no
    /// backup is made and a failure text is returned.
    /// </summary>
    private static bool createBackup(out string failureText)
    {
        string? bDir = GetBackupDirectory();
        failureText = "";
        if (bDir is null) { failureText = "Backup directory not available"; return false; }
        if (!bDir.Equals(DatabaseSettings.Default.DatabaseBackupDirectory))
        {
            DatabaseSettings.Default.DatabaseBackupDirectory = bDir; DatabaseSettings.Default.Save();
        }
        backupMaintenance();
        // Name layout: directory, "\", "backup_" (7 chars), the timestamp in BackupFormat (17
        // chars), ".db" (3 chars), giving a 27-character file name. GetBackupContents relies on
        // exactly this length.
        string backupfile = bDir + @"\" + BackupPrefix + DateTime.Now.ToString(BackupFormat) + ".db";
        try
        {
            // File.Copy without overwrite throws if a file with the same second-resolution name
            // already exists; that ends in the catch and returns false.
            File.Copy(SoaBrowser.DatabaseName, backupfile);
            if (File.Exists(backupfile))
            {
                // The backup's path is recorded through Housekeeping only after the copy is
                // confirmed on disk.
                Housekeeping.SetBackupPathToDb(backupfile);
                OutputLog.LOG_TIME("Step 1 Completed: Database backup created: " + backupfile, OutputLog.LOG_TYPE.INFORM);
                return true;
            }
            failureText = "Backup file '" + backupfile + "' not created";
            return false;
        }
        catch (Exception x) { failureText = OutputLog.PROCESS_EXCEPTION_NOTIFY("Error while getting the Backup Directory contents", x); return false; }
    }
    public static void TEST()
    {
        createBackup(out _);
    }
    /// <summary>
    /// Fixed-width pattern (8-digit date, "_", HH-mm-ss), so every backup name has the same length.
    /// Changing it changes the length that GetBackupContents expects.
    /// </summary>
    public const string BackupFormat = "yyyyMMdd_HH-mm-ss";
    public const string BackupPrefix = "backup_";
    /// <summary>
    /// Matches the first 8 characters of BackupFormat; GetBackupContents compares that slice of
    /// each file name with today's value.
    /// </summary>
    public const string BackupDateFormat = "yyyyMMdd";

    /// <summary>
    /// Sorts the *.db files in the backup directory into three lists: today's backups (full names),
    /// earlier backup dates (distinct yyyyMMdd values) and foreign files. All three come back
    /// sorted. If the directory cannot be resolved it returns false with empty lists.
    /// </summary>
    public static bool GetBackupContents(out List<string> todaysBackups, out List<string> prevDates, out List<string> foreignFiles)
    {
        todaysBackups = new();
        foreignFiles = new();
        prevDates = new();
        string? bDir = GetBackupDirectory();
        if (bDir is null) return false;
        try
        {
            HashSet<string> backupDates = new();
            string[] files = Directory.GetFiles(bDir, "*.db");
            // 17 + 7 + 3 = 27: the timestamp, the prefix and ".db". Any .db file of another length
            // is foreign.
            int ncount = BackupFormat.Length + BackupPrefix.Length + 3;
            string today = DateTime.Now.ToString(BackupDateFormat);
            foreach (string file in files)
            {
                string fileName =new FileInfo(file).Name;
                // The literal 7 is the length of BackupPrefix, and the prefix test ignores case. A
                // file of the right length and prefix is accepted even if its date part is not a
                // real date.
                if(fileName.Length!= ncount || !fileName.Substring(0,7).Equals(BackupPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    foreignFiles.Add(fileName); continue;
                }
                // Characters 7..14 hold the yyyyMMdd date. Several backups from one earlier day
                // collapse into a single entry through the HashSet.
                string yyyymmdd = fileName.Substring(7, 8);
                if (yyyymmdd.Equals(today)) todaysBackups.Add(fileName);
                else backupDates.Add(yyyymmdd);
            }
            prevDates = backupDates.ToList();
            todaysBackups.Sort();
            foreignFiles.Sort();
            prevDates.Sort();
            return true;
        }
        catch (Exception x)
        {
            OutputLog.PROCESS_EXCEPTION_NOTIFY("Error while getting the Backup Directory contents", x);
            prevDates = new();
            return false;
        }
    }
    /// <summary>
    /// Clean up excess daily backups
    /// </summary>
    private static bool backupMaintenance()
    {
        GetBackupContents(out List<string> todays, out List<string> prevs, out List<string> foreigns);
        int keepNrPerDay = DatabaseSettings.Default.MaxBackupsPerDay;
        int keepDates = DatabaseSettings.Default.MaxBackupDays;
        if (prevs.Count > keepDates || todays.Count > keepNrPerDay)
        {
             FormBackup form= new(todays, prevs, foreigns);
            form.ShowDialog();
        }
        return true;
        
        
    }

    /// <summary>
    /// Picks the first configured source: the explicit backup directory, then the database
    /// directory plus "\BACKUP", then the database file's folder plus "\BACKUP". The chosen folder
    /// is created if missing. Any failure is notified and gives null, which callers treat as "no
    /// backup possible".
    /// </summary>
    public static string? GetBackupDirectory()
    {
        string dbPath = SoaBrowser.DatabaseName;
        string path = "";
        try
        {
            if (!string.IsNullOrWhiteSpace(DatabaseSettings.Default.DatabaseBackupDirectory))
            {
                path = DatabaseSettings.Default.DatabaseBackupDirectory;
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            }
            else if (!string.IsNullOrWhiteSpace(DatabaseSettings.Default.DatabaseDirectory))
            {
                path = DatabaseSettings.Default.DatabaseDirectory + @"\BACKUP";
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            }
            else
            {
                path = new FileInfo(dbPath).Directory.FullName + @"\BACKUP";
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
            }
            if (!Directory.Exists(path)) throw new Exception("Unable to create backup directory: " + path);
            return path;
        }
        catch (Exception x) { OutputLog.PROCESS_EXCEPTION_NOTIFY("Error while fatching the Backup Directory Name", x); return null; }
    }

    /// <summary>
    /// Verifies the integrity of SoaBroker data base
    /// </summary>
    private static void verifyDB(bool tryCorrect)
    {
        OutputLog.OPEN_LOG("DB_Verify");
        string name = OutputLog.LogFileName;
        OutputLog.LOG_TIME("Database Verify Start", OutputLog.LOG_TYPE.INFORM);
        var dbErrs = SoaBrowser.VerifyDB(tryCorrect, out bool needsSave, out bool needsRestart);    // verifying
        c_databaseNeedsSave |= needsSave;
        foreach (string s in dbErrs) OutputLog.LOG(s, OutputLog.LOG_TYPE.INFORM);
        OutputLog.LOG_TIME("Database Verify End", OutputLog.LOG_TYPE.INFORM);
        OutputLog.CLOSE_LOG();
        if (!dbErrs.Any()) return;
        FormMaster formMst = FsB.MasterForm!;
        formMst.Activate();
        string cap = "SAVE DATABASE" + (needsRestart ? " and RESTART!" : "!");
        if (dbErrs.Count < 10)
        {
            string str = "Errors/omissions detected in the database:\r\n";
            foreach (string s in dbErrs) str += "\r\n  " + s;
            FsB.INFORM_WARNING(str, cap, formMst);
            return;
        }
        FsB.INFORM_WARNING("Errors/omissions detected in the database: " + dbErrs.Count.ToString()
                             + ".\r\nCheck the Output display or the logfile: " +name, cap, formMst);
    }

    /// <summary>
    /// Verifies the integrity and consistency of various parts of the database. 
    /// </summary>
    public static int VerifyAll()
    {
        OutputLog.OPEN_LOG("Verify_all");
        int count = 0;
        OutputLog.LOG_TIME("", OutputLog.LOG_TYPE.INFORM);
        OutputLog.LOG_TIME("Database Verify Start", OutputLog.LOG_TYPE.INFORM);
        List<string> dbErrs;
        dbErrs = SoaBrowser.VerifyDB(false, out bool bb, out bool b2);
        count += dbErrs.Count;
        foreach (string s in dbErrs) OutputLog.LOG(s, OutputLog.LOG_TYPE.INFORM);
        OutputLog.LOG_TIME("Database Verify End", OutputLog.LOG_TYPE.INFORM);
        // Deployment findings get a header line and are logged at WARNING level, unlike the other
        // findings, which are logged as INFORM.
        dbErrs = SoaBrowser.VerifyDeploymentInfo();
        if (dbErrs.Count > 0)
        {
            count += dbErrs.Count;
            OutputLog.LOG("Deployment releated errors/discrepancies found, check the latest \"Verify_all\" file!", OutputLog.LOG_TYPE.INFORM);
            foreach (string s in dbErrs) OutputLog.LOG(s, OutputLog.LOG_TYPE.WARNING);
        }
        dbErrs = SoaBrowser.VerifyEndpointsAndConsumers();
        count += dbErrs.Count;
        foreach (string s in dbErrs) OutputLog.LOG(s, OutputLog.LOG_TYPE.INFORM);
        bool needsSave = false;
        dbErrs = SoaBrowser.VerifyDeployedAppsXML(out needsSave);
        count += dbErrs.Count;
        foreach (string s in dbErrs) OutputLog.LOG(s, OutputLog.LOG_TYPE.INFORM);
        if (needsSave) DatabaseSaveNeeded(needsSave, "Errors in deployed applications: " + dbErrs.Count.ToString());
        
        // Non-short-circuit OR of two bools; the notification fires if either the database check
        // or the deployed-apps check reported a save need.
        if (bb|needsSave) OutputLog.LOG_NOTIFY("Save the database" + (b2 ? " and RESTART!" : "!"), OutputLog.LOG_TYPE.FailureExitRequest);
        OutputLog.CLOSE_LOG();
        return count;
    }
    /// <summary>
    /// Logs service-version findings only: no dialog, and the save flag is untouched.
    /// </summary>
    private static void verifyServiceVersions()
    {
        OutputLog.OPEN_LOG("SV_Verify");
        string name = OutputLog.LogFileName;
        OutputLog.LOG_TIME("SV Verify Start", OutputLog.LOG_TYPE.INFORM);
        var svcErrs = SoaBrowser.VerifyServiceVersions();
        foreach (string s in svcErrs) OutputLog.LOG(s, OutputLog.LOG_TYPE.INFORM);
        OutputLog.LOG_TIME("SV Verify End", OutputLog.LOG_TYPE.INFORM);
        OutputLog.CLOSE_LOG();
    }

    #region Active Widgets
    /// <summary>
    /// Fixed order after a load: reset the registry accessor, verify with corrections, verify
    /// service versions, then let the master window process the load. The master window must be
    /// open or this throws.
    /// </summary>
    public static void ProcessSoabrowserDbLoaded()
    {
        RegistryAccessor.Reinitialize();
        verifyDB(true);  // TRUE: corrective action is allowed. Note: corrector may also correct resulting issues, i.e. duplicates repeated
        verifyServiceVersions();
        getMasterForm()!.ProcessSoaBrowserDbLoad();
    }

    /// <summary>
    /// Only RT_MIRROR applications can be assigned. Reassigning to the current host fails with a
    /// warning. If the current host can absorb the target, the user may join the hosts instead;
    /// joined is then true whatever JoinHost returns. Otherwise a clean add is tried. If that fails
    /// only because of an IP issue, the user can confirm a forced add.
    /// </summary>
    public static bool AssignApplicationToHost(ApplEntity abc, HostEntity host, Form form, out HostEntity? previousHost, out string? warning, out bool joined)
    {
        joined = false;
        if (abc.EntityRealm != Realm.RT_MIRROR)
        {
            warning = "Only DEPLOYED applications may have a host assigned";
            previousHost = null;
            return false;

        }
        previousHost = abc.Host;
        if (host == previousHost)
        {
            warning = abc.Name + " is already assigned to " + host.Name;
            return false;
        }  // should not be called in such case
        string errText;
        bool hasIp;
        // MayAbsorbHost's error text is discarded. Declining the join falls through to the normal
        // reassignment below.
        if (previousHost is not null && previousHost.MayAbsorbHost(host, out errText))
        {
            if (AskForHostJoin(previousHost, host, out _, "Instead of re-assigning, do you want the host "))
            {
                var res = previousHost.JoinHost(host, out warning);
                joined = true;
                return res;
            }
        }
        // hasIp tells whether the failure concerned an IP address; only that case offers the
        // forced path.
        if (host.TryAddApplicationClean(abc, out hasIp, out warning)) return true;  // SUCCESS
        if (!hasIp) return false;  // Failed but the error is not about IP
        // Try using the IP
        if (FsB.PROMPT(" Do you want to reassign " + abc.Name + " to: " + host.VerboseNameInDomain + " despite the warning:\r\n" + warning, MessageBoxButtons.OKCancel, "Changing assignment", form) == DialogResult.Cancel) return false;
        // The forced add's warning comes from the host's LastError, not from the earlier clean-add
        // attempt.
        bool success = host.AddDeployedApplication(abc);
        warning = host.LastError;
        return success;
    }

    /// <summary>
    /// Builds a Yes/No prompt listing both hosts' addresses and applications, with " none" shown
    /// when a host has no applications. Returns true and an empty warning only on Yes.
    /// </summary>
    public static bool AskForHostJoin(HostEntity host, HostEntity otherHost, out string? warning, string prompt = "Are you sure you want the host")
    {
        string app = host.Applications.Count == 0 ? " none" : string.Join(", ", host.Applications.ConvertAll(x => x.Name));
        string otherApp = otherHost.Applications.Count == 0 ? " none" : string.Join(", ", otherHost.Applications.ConvertAll(x => x.Name));
        string ips = string.Join(", ", host.Addresses.ConvertAll(x => x.Address));
        string otherIps = string.Join(", ", otherHost.Addresses.ConvertAll(x => x.Address));
        if (FsB.PROMPT(prompt + ": '" + host.Name + "'\r\n   Addresses: " + ips.UpTo(100) + "'\r\n   Applications: " + app + "\r\nto absorb the host: '" + otherHost.Name + "'\r\n   Addresses: " + otherIps.UpTo(100) + "'\r\n   Applications: " + otherApp, MessageBoxButtons.YesNo, "Please Confirm") == DialogResult.No)
        {
            warning = "Cancelled, as requested.";
            return false;
        }
        warning = "";
        return true;
    }
    #endregion

    #region Consistency


    /// <summary>
    /// In log-only mode processSuspects returns true whenever a detector finds anything, so the
    /// result here means "inconsistencies found", not "database modified".
    /// </summary>
    public static bool SummarizeInconsitencies()
    {
        verifyDB(false);
        return checkInconsistencies(true, null);
    }

    /// <summary>
    /// Runs the detectors interactively. Their result is true only when the user actually deleted
    /// something, and it is OR-ed into the pending-save flag.
    /// </summary>
    public static void CorrectInconsitencies(Form owner)
    {
        c_databaseNeedsSave |= checkInconsistencies(false, null);
        return;
    }

    /// <summary>
    /// Runs the design-time detectors, then the runtime ones, each with the shared cancel checkbox,
    /// and returns at the first one whose checkbox is ticked. Exceptions are notified and the save
    /// state gathered so far is returned. The finally block always unmutes and restores the cursor,
    /// including on early return.
    /// </summary>
    private static bool checkInconsistencies(bool logOnly, Form? aForm)
    {
        bool needsSave = false;
        bool cancelPressed;
        try
        {
            // Muting stops each detector from popping its own "There are no ..." box during the
            // batch; log-only messages are still written.
            c_muteTools = true;
            if (logOnly) Cursor.Current = Cursors.WaitCursor;
            //************************* Design time
            needsSave |= DetectDettachedComposites(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectDesignConsumers(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectSelfConsuming(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectUnconsumedServices(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectUnconsumedSrvVersions(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectUnconsumedDeplServices(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectNonMediatedServices(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectNonMediatedServVers(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectNonMediatedDeplSrv(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            //*************************** Runtime
            needsSave |= DetectUnconnectedApps(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectUnconnectedAppVersions(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectUnconnectedDeployedApps(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectServicelessUncApps(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;

            needsSave |= DetectNonMediatedApps(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectNonMediatedAppsVersions(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
            needsSave |= DetectNonMediatedDeployedApps(logOnly, aForm, true, out cancelPressed, c_chkBoxCaption); if (cancelPressed) return needsSave;
        }
        catch (Exception x) { OutputLog.PROCESS_EXCEPTION_NOTIFY("Internal error", x); }
        finally { c_muteTools = false; if (logOnly) Cursor.Current = Cursors.Default; }
        return needsSave;

    }



    #region DETECTORS

    /// <summary>
    /// Each short overload matches the Func&lt;bool, Form, bool&gt; shape used by the tool
    /// dictionaries and runs a single check with no cancel checkbox.
    /// </summary>
    public static bool DetectDettachedComposites(bool logOnly = false, Form? aForm = null) =>
        DetectDettachedComposites(logOnly, aForm, false, out _);

    /// <summary>
    /// Suspects are composites with no attached applications. They are shown as a list without a
    /// grid and can be deleted.
    /// </summary>
    public static bool DetectDettachedComposites(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "") =>
    processSuspects(SoaBrowser.AllComposites.FindAll(c => c.Applications.Count == 0).Cast<Entity>().ToList(),
                    "Composite Applications without any attached Applications", "", "Composite Applications without part Applications",
                    true, logOnly, aForm, true, false, showCancelCheckbox,
                    out cancelChecked, checkboxText);

    public static bool DetectDesignConsumers(bool logOnly = false, Form? aForm = null) =>
       DetectDesignConsumers(logOnly, aForm, false, out _);

    /// <summary>
    /// The pure design links are sorted before processSuspects, which sorts them again before
    /// display.
    /// </summary>
    public static bool DetectDesignConsumers(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "")
    {
        List<Entity> suspects = SoaBrowser.DetectPureDesignLinks().Cast<Entity>().ToList();
        suspects.Sort();
        return processSuspects(suspects, "Design-time 'CONSUMES' absent at runtime",
                      "The list shows API-consuming relationships present in the 'Realization View' (defined at the design-time) which have no counterpart in any runtime service domain", "",
                      true, logOnly, aForm, true, false, showCancelCheckbox, out cancelChecked, checkboxText);
    }
    public static bool DetectDirectConsumes(bool logOnly = false, Form? aForm = null) =>
     DetectDirectConsumes(logOnly, aForm, false, out _);

    /// <summary>
    /// Not part of the checkInconsistencies batch; it is reached only through the "*" tool
    /// dictionary.
    /// </summary>
    public static bool DetectDirectConsumes(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "")
    {
        List<Entity> suspects = SoaBrowser.DetectRuntimeDirectLinks().Cast<Entity>().ToList();
        suspects.Sort();
        return processSuspects(suspects, "Non-mediated runtime 'CONSUMES'",
                      "The list shows API-consuming relationships that are not mediated by an API-gateway", "",
                      true, logOnly, aForm, true, false, showCancelCheckbox, out cancelChecked, checkboxText);
    }

    public static bool DetectSelfConsuming(bool logOnly = false, Form? aForm = null) =>
        DetectSelfConsuming(logOnly, aForm, false, out _);

    /// <summary>
    /// Two passes, design-time then runtime. Each gathers links matched directly or through one or
    /// two Origin hops, and Distinct drops links matched by both filters. A cancel after the first
    /// pass skips the runtime pass. Otherwise cancelChecked reflects the second pass only.
    /// </summary>
    public static bool DetectSelfConsuming(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "")
    {
        bool needsSave = false;
        List<LinkEntity> sLinks = SoaBrowser.AllDesignTimeLinks.FindAll(l => l.ConsumedService.ApplicationVersion == l.Consumer);
        List<LinkEntity> sLinks1 = SoaBrowser.AllDesignTimeLinks.FindAll(l => l.ConsumedService.Application == l.Consumer.Origin);
        sLinks.AddRange(sLinks1);
        List<Entity> ents = sLinks.Distinct().Cast<Entity>().ToList();
        needsSave |= processSuspects(ents, "Self-consuming Application Versions",
                                "API of the listed Application versions are consumed by themselves or another version of the same Application.", "Application versions whose APIs are consumed by themselves or another version the same Application",
                                true, logOnly, aForm, true, false,
                                 showCancelCheckbox, out cancelChecked, checkboxText);
        if (cancelChecked) return needsSave;

        sLinks = SoaBrowser.AllRuntimeLinks.FindAll(l => l.ConsumedEndpoint.ProvidingApplication == l.Consumer);
        // Compares the origin's origin on both sides, so a deployment consuming another deployment
        // of the same application is caught.
        sLinks1 = SoaBrowser.AllRuntimeLinks.FindAll(l => l.ConsumedEndpoint.ProvidingApplication.Origin.Origin == l.Consumer.Origin.Origin);
        sLinks.AddRange(sLinks1);
        ents = sLinks.Distinct().Cast<Entity>().ToList();
        needsSave |= processSuspects(ents, "Self-consuming Deployed Applications",
                               "APIs of the listed Application are at runtime consumed by themselves or another deployment of the same Application.", "deployed Application whose APIs are consumed by themselves or another deployment the same Application",
                               true, logOnly, aForm, true, false,
                                showCancelCheckbox, out cancelChecked, checkboxText);
        return needsSave;

    }

    public static bool DetectUnconsumedServices(bool logOnly = false, Form? aForm = null) =>
        DetectUnconsumedServices(logOnly, aForm, false, out _);

    /// <summary>
    /// Outline-level services with no consumers, skipping infrastructure services.
    /// </summary>
    public static bool DetectUnconsumedServices(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "")
    =>
     processSuspects(SoaBrowser.AllServices.FindAll(s => s.ConsumedBy.Count == 0 && !s.Infrastructure).Cast<Entity>().ToList(),
                     "Services (Outline Level) without Consumers", "The listed services are not accessed by any application.", "",
                     true, logOnly, aForm, true, false, showCancelCheckbox, out cancelChecked, checkboxText);

    public static bool DetectUnconsumedSrvVersions(bool logOnly = false, Form? aForm = null) =>
   DetectUnconsumedSrvVersions(logOnly, aForm, false, out _);

    /// <summary>
    /// Same test at version level; showGrid is true here, unlike the outline-level check.
    /// </summary>
    public static bool DetectUnconsumedSrvVersions(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "") =>
     processSuspects(SoaBrowser.AllServiceVersions.FindAll(s => s.ConsumedBy.Count == 0 && !s.Infrastructure).Cast<Entity>().ToList(),
                     "API Versions without Consumers", "The listed API Versions are not accessed by any application.", "",
                     true, logOnly, aForm, true, true, showCancelCheckbox, out cancelChecked, checkboxText);

    public static bool DetectUnconsumedDeplServices(bool logOnly = false, Form? aForm = null) =>
  DetectUnconsumedDeplServices(logOnly, aForm, false, out _);

    /// <summary>
    /// Opens one dialog per service domain, filtering all deployed services by domain each time. A
    /// domain with no suspects still produces a "There are no ..." message unless muted or
    /// log-only. A cancel skips the remaining domains.
    /// </summary>
    public static bool DetectUnconsumedDeplServices(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "")
    {
        bool needsSaveTotal = false;
        cancelChecked = false;
        foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
        {
            var suspects = SoaBrowser.AllDeployedServices.FindAll(s => s.ServiceDomain == dom && s.ConsumedBy.Count == 0 && !s.Infrastructure).Cast<Entity>().ToList();
            needsSaveTotal |= processSuspects(suspects, "Runtime APIs (domain: \"" + dom.Name + "\") without Consumers", "The listed APIs are available at runtime, but not accessed by any consuming application.", "",
                                        true, logOnly, aForm, true, true, showCancelCheckbox, out cancelChecked, checkboxText);
            if (cancelChecked) return needsSaveTotal;
        }
        return needsSaveTotal;

    }

    public static bool DetectNonMediatedServices(bool logOnly = false, Form? aForm = null) =>
    DetectNonMediatedServices(logOnly, aForm, false, out _);

    /// <summary>
    /// Adds the mediated-endpoint condition to the unconsumed-services test: a service must have
    /// neither consumers nor mediated endpoints.
    /// </summary>
    public static bool DetectNonMediatedServices(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "") =>
     processSuspects(SoaBrowser.AllServices.FindAll(s => s.ConsumedBy.Count == 0 && !s.HasMediatedEndpoints && !s.Infrastructure).Cast<Entity>().ToList(),
                     "APIs (Outline Level) without Consumers & without Mediated Endpoints", "The listed services are neither accessed by any application, nor are exposed via an intermediary.", "",
                     true, logOnly, aForm, true, false, showCancelCheckbox, out cancelChecked, checkboxText);

    public static bool DetectNonMediatedServVers(bool logOnly = false, Form? aForm = null) =>
    DetectNonMediatedServVers(logOnly, aForm, false, out _);
    public static bool DetectNonMediatedServVers(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "") =>
     processSuspects(SoaBrowser.AllServiceVersions.FindAll(s => s.ConsumedBy.Count == 0 && !s.HasMediatedEndpoints && !s.Infrastructure).Cast<Entity>().ToList(),
                     "API Versions without Consumers & without Mediated Endpoints", "The listed Service Versions are neither accessed by any application, nor any of their runtime instantiations is exposed via an intermediary.", "",
                     true, logOnly, aForm, true, true, showCancelCheckbox, out cancelChecked, checkboxText);

    public static bool DetectNonMediatedDeplSrv(bool logOnly = false, Form? aForm = null) =>
    DetectNonMediatedDeplSrv(logOnly, aForm, false, out _);

    /// <summary>
    /// Per-domain loop like DetectUnconsumedDeplServices, with the extra no-mediated-endpoint
    /// condition.
    /// </summary>
    public static bool DetectNonMediatedDeplSrv(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "")
    {
        bool needsSaveTotal = false;
        cancelChecked = false;
        foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
        {
            var suspects = SoaBrowser.AllDeployedServices.FindAll(s => s.ServiceDomain == dom && !s.HasMediatedEndpoints && s.ConsumedBy.Count == 0 && !s.Infrastructure).Cast<Entity>().ToList();
            needsSaveTotal |= processSuspects(suspects, "Runtime APIs (domain: \"" + dom.Name + "\") without Consumers & without Mediated Endpoints",
                                        "The listed APIs are available at runtime, but are not mediated and are not accessed by any application.", "",
                                        true, logOnly, aForm, true, true, showCancelCheckbox, out cancelChecked, checkboxText);
            if (cancelChecked) return needsSaveTotal;
        }
        return needsSaveTotal;

    }
    // RUNTIME
    public static bool DetectUnconnectedApps(bool logOnly = false, Form? aForm = null) =>
       DetectUnconnectedApps(logOnly, aForm, false, out _);

    /// <summary>
    /// Unconnected means nobody consumes the application, it consumes no services and it has no
    /// connectors; infrastructure applications are excluded.
    /// </summary>
    public static bool DetectUnconnectedApps(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "") =>
    processSuspects(SoaBrowser.AllApplications.FindAll(a => a.ConsumedByApplications.Count == 0 && a.ConsumedServices.Count == 0 && a.Connectors.Count == 0 && !a.Infrastructure).Cast<Entity>().ToList(),
                    "Unconnected Applications", "Applications (at OUTLINE level) that do not have any interconnections with any other Application. (BEWARE! May have UNUSED APIs!)", "",
                     true, logOnly, aForm, true, true, showCancelCheckbox, out cancelChecked, checkboxText);

    public static bool DetectUnconnectedAppVersions(bool logOnly = false, Form? aForm = null) =>
     DetectUnconnectedAppVersions(logOnly, aForm, false, out _);

    public static bool DetectUnconnectedAppVersions(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "") =>
processSuspects(SoaBrowser.AllApplVersions.FindAll(a => a.ConsumedByApplications.Count == 0 && a.ConsumedServices.Count == 0 && a.Connectors.Count == 0 && !a.Infrastructure).Cast<Entity>().ToList(),
                "Unconnected Application Versions", "Application Versions that do not have interconnections with any other Application. (BEWARE! May have UNUSED APIs!)", "",
                 true, logOnly, aForm, true, true, showCancelCheckbox, out cancelChecked, checkboxText);

    public static bool DetectUnconnectedDeployedApps(bool logOnly = false, Form? aForm = null) =>
     DetectUnconnectedDeployedApps(logOnly, aForm, false, out _);

    /// <summary>
    /// Uses each domain's own DeployedApplications instead of filtering a global list, one dialog
    /// per domain, stopping at a cancel.
    /// </summary>
    public static bool DetectUnconnectedDeployedApps(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "")
    {
        bool needsSaveTotal = false;
        cancelChecked = false;
        foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
        {
            var suspects = dom.DeployedApplications.FindAll(a => a.ConsumedByApplications.Count == 0 && a.ConsumedServices.Count == 0 && a.Connectors.Count == 0 && !a.Infrastructure).Cast<Entity>().ToList();
            needsSaveTotal |= processSuspects(suspects, "Unconnected Deployed Applications (runtime domain: \"" + dom.Name + "\")", "Applications that do not have RUNTIME interconnections with any other Application. (BEWARE! May have UNUSED APIs!)", "",
                                        true, logOnly, aForm, true, true, showCancelCheckbox, out cancelChecked, checkboxText);
            if (cancelChecked) return needsSaveTotal;
        }
        return needsSaveTotal;
    }

    public static bool DetectServicelessUncApps(bool logOnly = false, Form? aForm = null) =>
     DetectServicelessUncApps(logOnly, aForm, false, out _);

    /// <summary>
    /// Replaces the "consumed by" condition with HasServices, so applications that provide services
    /// are not reported even if nobody uses them.
    /// </summary>
    public static bool DetectServicelessUncApps(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "") =>
    processSuspects(SoaBrowser.AllApplications.FindAll(a => !a.HasServices && a.ConsumedServices.Count == 0 && a.Connectors.Count == 0 && !a.Infrastructure).Cast<Entity>().ToList(),
                     "Applications that neither provide nor consume APIs", "The listed Applications neither provide APIs nor invoke APIs of other Applications.", "",
                     true, logOnly, aForm, true, true, showCancelCheckbox, out cancelChecked, checkboxText);

    public static bool DetectNonMediatedApps(bool logOnly = false, Form? aForm = null) =>
   DetectNonMediatedApps(logOnly, aForm, false, out _);

    /// <summary>
    /// Ignores connectors and consumers; only the lack of mediated deployed services and of
    /// consumed services counts. The none-found text reads "There are no unconnected
    /// Applications!".
    /// </summary>
    public static bool DetectNonMediatedApps(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "") =>
    processSuspects(SoaBrowser.AllApplications.FindAll(a => !a.Infrastructure && a.MediatedDeployedServices.Count == 0 && a.ConsumedServices.Count == 0 && !a.Infrastructure).Cast<Entity>().ToList(),
                    "Applications that have no mediated APIs and do not consume APIs", "The listed Applications provide no APIs via intermediaries and do not invoke APIs of other Applications.\r\nBEWARE! The applications may have UNUSED APIs!", "unconnected Applications",
                     true, logOnly, aForm, true, true, showCancelCheckbox, out cancelChecked, checkboxText);

    public static bool DetectNonMediatedAppsVersions(bool logOnly = false, Form? aForm = null) =>
     DetectNonMediatedAppsVersions(logOnly, aForm, false, out _);

    public static bool DetectNonMediatedAppsVersions(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "") =>
processSuspects(SoaBrowser.AllApplVersions.FindAll(a => !a.Infrastructure && a.MediatedDeployedServices.Count == 0 && a.ConsumedServices.Count == 0 && !a.Infrastructure).Cast<Entity>().ToList(),
                "Application Versions that have no mediated APIs and do not consume APIs", "The listed Application Versions provide no APIs via gateways and do not invoke APIs of other Applications.\r\nBEWARE! The applications may have UNUSED APIs!", "unconnected Application Versions",
                 true, logOnly, aForm, true, true, showCancelCheckbox, out cancelChecked, checkboxText);

    public static bool DetectNonMediatedDeployedApps(bool logOnly = false, Form? aForm = null) =>
    DetectNonMediatedDeployedApps(logOnly, aForm, false, out _);

    /// <summary>
    /// Combines the unconnected test with "no mediated deployed services", per domain.
    /// </summary>
    public static bool DetectNonMediatedDeployedApps(bool logOnly, Form? aForm, bool showCancelCheckbox, out bool cancelChecked, string checkboxText = "")
    {
        bool needsSaveTotal = false;
        cancelChecked = false;
        foreach (ServiceDomainEntity dom in SoaBrowser.AllServiceDomains)
        {
            var suspects = dom.DeployedApplications.FindAll(a => a.ConsumedByApplications.Count == 0 && a.ConsumedServices.Count == 0 && a.Connectors.Count == 0 && a.MediatedDeployedServices.Count == 0 && !a.Infrastructure).Cast<Entity>().ToList();
            needsSaveTotal |= processSuspects(suspects, "Unconnected Deployed Applications that have no mediated APIs (runtime domain: \"" + dom.Name + "\")", "Applications that do not have RUNTIME interconnections with any other Application. (BEWARE! May have UNUSED APIs!)", "",
                                        true, logOnly, aForm, true, true, showCancelCheckbox, out cancelChecked, checkboxText);
            if (cancelChecked) return needsSaveTotal;
        }
        return needsSaveTotal;
    }
    #endregion

    #region Finders

    /// <summary>
    /// Groups administrators by upper-cased email, so addresses differing only in case count as
    /// duplicates. The returned keys are upper-cased.
    /// </summary>
    public static List<string> GetDuplicateAdminEmails() =>
        SoaBrowser.AllAdministrators.AsEnumerable()
        .GroupBy(x => x.Email.ToUpper())
        .Where(g => g.Count() > 1)
        .ToList()
        .ConvertAll(d => d.Key);

    /// <summary>
    /// The first space-separated word of text1 selects the dictionary and text2 must match a key
    /// exactly. The chosen detector runs interactively (logOnly false). Example: text1
    /// "NON-MEDIATED ..." with text2 "API VERSIONS" runs DetectNonMediatedServVers. The key "APIs"
    /// exists in two dictionaries and maps to different detectors depending on that first word.
    /// </summary>
    public static bool ToolsVerify(string text1, string text2, Form aForm)
    {
        string op1 = text1.Split(' ')[0];
        switch (op1)
        {
            case "*": if (c_toolsDict1.TryGetValue(text2, out Func<bool, Form, bool>? invoker1)) return invoker1(false, aForm); break;
            case c2_top: if (c_toolsDict2.TryGetValue(text2, out Func<bool, Form, bool>? invoker2)) return invoker2(false, aForm); break;
            case c3_top: if (c_toolsDict3.TryGetValue(text2, out Func<bool, Form, bool>? invoker3)) return invoker3(false, aForm); break;
            case c4_top: if (c_toolsDict4.TryGetValue(text2, out Func<bool, Form, bool>? invoker4)) return invoker4(false, aForm); break;
        }
        OutputLog.LOG_NOTIFY("Internal error. Urecognized commands: " + text1 + " >> " + text2, OutputLog.LOG_TYPE.INFORM);
        return false;
    }

    #endregion
    #region CONSTANTS FOR DATA BASE CONSISTENCY CHECKS

    private const string c1_top = "*";
    private const string c2_top = "NON-CONSUMED";
    private const string c3_top = "NON-MEDIATED";
    private const string c4_top = "UNCONNECTED";
    /// <summary>
    /// Caption of the cancel checkbox that checkInconsistencies passes to every detector.
    /// </summary>
    private const string c_chkBoxCaption = "Cancel remaining verifications";
    private const string cc_regFIrst = "Load the API Registry first!";
    /// <summary>
    /// Suppresses only the "none found" information boxes in processSuspects; suspect lists are
    /// still shown.
    /// </summary>
    private static bool c_muteTools = false;

    /// <summary>
    /// Method groups bind to the two-parameter Detect* overloads. The keys are the exact menu texts
    /// that ToolsVerify receives as text2.
    /// </summary>
    private static Dictionary<string, Func<bool, Form, bool>> c_toolsDict1 = new()
    {
       { "DETTACHED COMPOSITE APPLICATIONS", DetectDettachedComposites },
       { "SELF-CONSUMING APPLICATIONS", DetectSelfConsuming },
       { "DESIGN TIME CONSUMES", DetectDesignConsumers },
       { "NON-MEDIATED RUNTIME CONSUMES", DetectDirectConsumes },
       { "SERVICELESS AND UNCONNECTED APPLICATIONS", DetectServicelessUncApps }
    };

    private static Dictionary<string, Func<bool, Form, bool>> c_toolsDict2 = new()
    {
        { "APIs", DetectUnconsumedServices },
        { "API VERSIONS", DetectUnconsumedSrvVersions },
        { "DEPLOYED APIs", DetectUnconsumedDeplServices }
    };
    private static Dictionary<string, Func<bool, Form, bool>> c_toolsDict3 = new()
    {
       { "UNCONNECTED APPLICATIONS (that have no mediated APIs)", DetectNonMediatedApps },
       { "UNCONNECTED APPLICATION VERSIONS (that have no mediated APIs)", DetectNonMediatedAppsVersions },
       { "UNCONNECTED DEPLOYED APPLICATIONS (that have no mediated APIs)", DetectNonMediatedDeployedApps },
       { "APIs", DetectNonMediatedServices },
       { "API VERSIONS", DetectNonMediatedServVers },
       { "DEPLOYED APIs", DetectNonMediatedDeplSrv }
    };
    private static Dictionary<string, Func<bool, Form, bool>> c_toolsDict4 = new()
    {
       { "APPLICATIONS", DetectUnconnectedApps },
       { "APPLICATION VERSIONS", DetectUnconnectedAppVersions },
       { "DEPLOYED APPLICATIONS", DetectUnconnectedDeployedApps }
    };

    #endregion

    /// <summary>
    /// Return contract: in log-only mode, true means suspects exist; interactively, true means
    /// something was deleted. No suspects gives a message built from noneFoundMsg, or from caption
    /// if that is blank, and false. The modal path hands the user's selection to deletion or
    /// browsing. The non-modal path shows the list and returns false at once, leaving cancelTheRest
    /// false.
    /// </summary>
    private static bool processSuspects(List<Entity> suspects, string caption, string info, string noneFoundMsg, bool checksEnabled, bool logOnly, Form? owner, bool showList, bool showGrid, bool showCancelCheckbox,
                                        out bool cancelTheRest, string checkboxText = "", bool showModal = true)
    {  // returns true if database has been modified as a result, cancelTheRest: remaining verifications will be skipped
        cancelTheRest = false;
        if (suspects.Count == 0)
        {
            string msg = "There are no " + (string.IsNullOrWhiteSpace(noneFoundMsg) ? caption : noneFoundMsg) + "!";
            if (logOnly) OutputLog.LOG("   " + msg, OutputLog.LOG_TYPE.INFORM);
            else if (!c_muteTools) FsB.INFORM(msg);
            return false;
        }
        if (logOnly)
        {
            OutputLog.LOG(">>>> Possible inconsistency: found " + suspects.Count.ToString() + " instances of " + (string.IsNullOrWhiteSpace(noneFoundMsg) ? caption : noneFoundMsg) + "!", OutputLog.LOG_TYPE.INFORM);
            return true;
        }
        suspects.Sort();
        List<Entity> entsToDel = new();
        // The runtime-API case is decided from the first sorted suspect only, and the exact type
        // must be ServiceEntity.
        bool runtimeUseDelete = suspects[0].GetType() == typeof(ServiceEntity) && suspects[0].EntityRealm == Realm.RT_MIRROR;  // only API can be deleted
        string txtAssociation = runtimeUseDelete ? "(browse/delete" : "(delete";
        txtAssociation += " selected)";
        if (showModal)
        {
            using (FormList aForm = new(null, suspects, caption, showList, showGrid, null, checksEnabled))
            {
                aForm.InfoText = info;
                aForm.SetProcessSelected(checksEnabled, txtAssociation);
                if (showCancelCheckbox) aForm.ShowCancelAll(checkboxText);
                if (owner == null) aForm.ShowDialog();
                else aForm.ShowDialog(owner);
                cancelTheRest = aForm.CancelTheRest;
                entsToDel = aForm.SelectedEntities;
            }
            if (entsToDel.Count == 0) return false;
            if (checksEnabled)
            {
                // Choosing browse opens the Portfolio window on the selection and forces
                // cancelTheRest, so a running batch stops and the user can inspect the APIs.
                if (runtimeUseDelete && doNotDeleteApis(entsToDel.Count, out bool cancel))      // BROWSE rather than Delete
                {
                    if (cancel) return false;
                    FormPortfolio? porForm = FsB.EnforceForm(typeof(FormPortfolio), out string? errMsg) as FormPortfolio;
                    if (porForm is null)           //form has not been opened or is minimized
                    { OutputLog.LOG_NOTIFY("INTERNAL ERROR: " + errMsg, OutputLog.LOG_TYPE.INFORM, owner); return false; }
                    else porForm.EnforceAssetsTreeFind(entsToDel, "Selected runtime APIs");
                    cancelTheRest = true;
                    return false;
                }
                if (runtimeUseDelete)
                {
                    List<Entity> iServicesDel = new();
                    List<Entity> rServicesDel = new();
                    // Each selection is mapped to its origin. If that origin's own origin has
                    // exactly one originated entity, the higher-level entity is deleted instead;
                    // otherwise the origin itself is deleted.
                    foreach (Entity ent in entsToDel)
                    {
                        ServiceEntity service = ((ServiceEntity)ent).OriginService;
                        if (service.OriginService.Originated.Count == 1) rServicesDel.Add(service.OriginService);
                        else iServicesDel.Add(service);
                    }
                    bool needsSave = false;
                    if (rServicesDel.Count > 0)
                    {
                        // Several selections can map to the same entity, so Distinct keeps any
                        // entity from being passed to DeleteAll twice.
                        rServicesDel = rServicesDel.Distinct().ToList();
                        needsSave |= FsB.DeleteAll(rServicesDel);
                    }
                    if (iServicesDel.Count > 0)
                    {
                        iServicesDel = iServicesDel.Distinct().ToList();
                        needsSave |= FsB.DeleteAll(iServicesDel);
                    }
                    return needsSave;

                }
                return FsB.DeleteAll(entsToDel);
            }
            return false;
        }
        // NON MODAL
        FormList formList = new(null, suspects, caption, showList, showGrid, null, checksEnabled);
        formList.InfoText = info;
        formList.SetProcessSelected(checksEnabled, "(delete selected)");
        formList.Show(owner);
        return false;
    }

    /// <summary>
    /// Yes means delete and returns false; any other result means browse and returns true. cancel
    /// is set only when the dialog result is Cancel.
    /// </summary>
    private static bool doNotDeleteApis(int count, out bool cancel)
    {
        DialogResult res = FsB.PROMPT_WARNING("'Yes' if you want to delete " + count.ToString() + " selected APIs\r\n'No' to browse selected APIs in the Portfolio Window", MessageBoxButtons.YesNo);
        cancel = res == DialogResult.Cancel;
        return res != DialogResult.Yes;
    }

    /// <summary>
    /// Lists each registry's last update date (yyyy-MM-dd) in a popup near the form.
    /// CurrentRegistry must be set; any exception is notified.
    /// </summary>
    public static void ShowRegistryLastUpdates(FormRoot aForm)
    {
        try
        {
            var result = RegistryAccessor.CurrentRegistry!.GetLastUpdates();
            StringBuilder stb = new();
            stb.AppendLine("Last Updates");
            foreach (var reg in result.Keys)
            {
                stb.Append("  "); stb.Append(reg.Name); stb.Append(": "); stb.AppendLine(result[reg].ToString("yyyy-MM-dd"));
            }
            FsB.ShowInfoPopup(aForm, stb.ToString(), FsB.DefaultPopupLocation((Form)aForm));
        }
        catch (Exception x) { OutputLog.PROCESS_EXCEPTION_NOTIFY("Internal error in ShowRegistryLastUpdates! Please report", x); }
    }

    /// <summary>
    /// Only DB_MIRROR policy keys get hints; otherwise, or when GetPossibleAssocs finds nothing, it
    /// returns false with a short hintsText. For each possible association it highlights the
    /// matching tree node, puts the explanation in its tooltip and scrolls it into view.
    /// </summary>
    public static bool GetHintsPolicyKeys(FormSelectBag popup, PolicyKey policyKey, ServiceDomainEntity dom, TreeView? treeViewApps, out string hintsText)
    {
        if (policyKey.EntityRealm!=Realm.DB_MIRROR)
        {
            hintsText = "Not supported.";
            return false;
        }
        var possibles = policyKey.GetPossibleAssocs(30, dom, "\r\n      ");
        if (possibles.Count == 0)
        {
            hintsText = "No suggestions.";
            return false;
        }
        hintsText = "";
        // Old highlights are cleared before new ones are set, so only the current key's matches
        // stay highlighted.
        FsB.ClearHighlight(treeViewApps);
        string line = "\r\n---------------------";
        StringBuilder stb = new();
        stb.AppendLine(line);
        stb.AppendLine("Number of possible matching applications detected: " + possibles.Count.ToString());
        foreach (var accoc in possibles)
        {
            stb.AppendLine(">>>>" + accoc.Key.VerboseName);
            stb.Append("      "); stb.AppendLine(accoc.Value);
            if (treeViewApps != null)
            {
                TreeNode? tn = FsB.GetSoaEntityNode(treeViewApps, accoc.Key);
                if (tn is null)
                    stb.AppendLine(" ---- Could not select in the applications tree: " + accoc.Key.VerboseName);
                else
                {
                    FsB.HightlightNode(tn, false);
                    tn.ToolTipText = accoc.Value;
                    tn.EnsureVisible();
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Same matching as the overload above, but returns the report text. Non-DB_MIRROR keys return
    /// an empty string and no matches return a "No suggestions." block. The first node found also
    /// becomes the tree's selected node.
    /// </summary>
    public static string GetHintsPolicyKeys(PolicyKey policyKey, ServiceDomainEntity dom, TreeView? treeViewApps = null)
    {
        if (policyKey.EntityRealm != Realm.DB_MIRROR) return "";
        var possibles = policyKey.GetPossibleAssocs(30, dom, "\r\n      ");
        FsB.ClearHighlight(treeViewApps);
        string line = "\r\n---------------------";
        if (possibles.Count == 0) return line + Environment.NewLine + "No suggestions." + Environment.NewLine;

        TreeNode? first = null;
        StringBuilder stb = new();
        stb.AppendLine(line);
        stb.AppendLine("Number of possible matching applications detected: " + possibles.Count.ToString());
        foreach (var accoc in possibles)
        {
            stb.AppendLine(">>>>" + accoc.Key.VerboseName);
            stb.Append("      "); stb.AppendLine(accoc.Value);
            if (treeViewApps != null)
            {
                TreeNode? tn = FsB.GetSoaEntityNode(treeViewApps, accoc.Key);
                if (tn is null)
                    stb.AppendLine(" ---- Could not select in the applications tree: " + accoc.Key.VerboseName);
                else
                {
                    FsB.HightlightNode(tn, false);
                    tn.ToolTipText = accoc.Value;
                    tn.EnsureVisible();
                    if (first is null) first = tn;
                }
            }
        }
        if (treeViewApps != null && first != null)
        {
            treeViewApps.SelectedNode = first;
        }
        return stb.ToString();
    }

    /// <summary>
    /// Returns false, with a message, while the Services, Policy or Infra window is open.
    /// </summary>
    private static bool checkOtherFormsClosed()
    {
        if (GetServicesForm() != null || GetPolicyForm() != null || GetInfraForm() != null)
        {
            FsB.INFORM("API Registry, Consumers and Infrastructure Windows may not be opened when changing properties of Applications and APIs");
            return false;
        }
        return true;
    }

    #region VALIDATION & UPDATES

    /// <summary>
    /// Names are limited to 200 characters, versions to 30.
    /// </summary>
    public static bool ValidateName(string newName, out string? err) =>
        validateInput(newName, "Name", 200, out err);

    public static bool ValidateVersion(string newName, out string? err) =>
        validateInput(newName, "Version", 30, out err);

    private static char[] c_illegalChars = new char[] { '/', '\\', '*', '<', '>' };

    /// <summary>
    /// Ends with ")" because validateInput's message opens with "( ", giving e.g. "Name contains
    /// illegal characters ( '/', '\', '*', '&lt;', '&gt;')".
    /// </summary>
    private static string c_illegalCharsStr = string.Join(", ", c_illegalChars.ToList().ConvertAll(c => "'" + c + "'")) + ")";
    /// <summary>
    /// Checks in order: null or whitespace-only, then length, then forbidden characters, and
    /// reports the first rule broken. err is empty on success. Example: a 31-character version
    /// fails the length check.
    /// </summary>
    private static bool validateInput(string? input, string inputType, int maxChar, out string? err)
    {
        err = "";
        if (string.IsNullOrWhiteSpace(input)) { err = inputType + " is empty."; return false; }
        if (input.Length > maxChar) { err = inputType + " is too long ( >" + maxChar.ToString() + ")"; return false; }
        if (input.IndexOfAny(c_illegalChars) >= 0) { err = inputType + " contains illegal characters ( " + c_illegalCharsStr; return false; }
        return true;
    }

    /// <summary>
    /// Services with blank names are collected first and renamed in a second pass with AutoRename.
    /// </summary>
    public static void CorrectServicesWithoutName(Form? form = null)
    {
        List<ServiceEntity> ents = new();
        foreach (ServiceEntity s in SoaBrowser.AllServices)
            if (string.IsNullOrWhiteSpace(s.Name)) ents.Add(s);
        foreach (ServiceEntity s in ents)
        { s.AutoRename(); }
    }

    /// <summary>
    /// First deploys the applications that design links need in each domain. The alias is empty for
    /// an application with no deployments, else "alias" plus the current deployment count, e.g.
    /// "alias2" with two. Then, per design link, the first deployed consumer and the first deployed
    /// service in that domain are linked through that service's first direct endpoint. Links
    /// lacking either side are skipped.
    /// </summary>
    public static void GenerateRuntimeLinks(Form? form = null)
    {
        var designLinks = SoaBrowser.PureDesignLinks(out Dictionary<ServiceDomainEntity, List<ApplEntity>> appsToDeploy, out List<string> noEndpoint);
        foreach (var kv in appsToDeploy)
        {
            foreach (ApplEntity a in kv.Value)
            {
                string aliasName = a.Originated.Count == 0 ? "" : ("alias" + a.Originated.Count.ToString());
                SoaBrowser.AddDeployedApplication(a, kv.Key, aliasName, false);
            }
        }
        foreach (var kv in designLinks)
        {
            foreach (LinkEntity link in kv.Value)
            {
                // check whether it has a deloyed version
                List<ApplEntity> deployedApps = link.Consumer.Originated.FindAll(a => a.ServiceDomain == kv.Key);
                if (deployedApps.Count == 0) continue;
                ApplEntity dApp = deployedApps.First();
                List<ServiceEntity> deployedSvcs = link.ConsumedService.Originated.FindAll(a => a.ServiceDomain == kv.Key);
                if (deployedSvcs.Count == 0) continue;
                EndpointDB? endpoint = deployedSvcs.First().Endpoints.Find(e => e.IsDirectEndpoint) as EndpointDB;
                SoaBrowser.AddRuntimeUse(dApp, endpoint, SourcePolicy.CUSTOM, SourceLog.CUSTOM_ACTION);
            }
        }
        FsB.INFORM("AHA", null, form);
    }


    #endregion

    #endregion SHOWING STUFF



    /// <summary>
    /// Copies each deployed service's non-blank OwnInfoURL to its origin. When several deployments
    /// share an origin, the last one enumerated wins. Exceptions are notified.
    /// </summary>
    internal static void CorrectApiInfoUrls()
    {
        try
        {
            foreach (var s in SoaBrowser.AllDeployedServices)
            {
                if (!string.IsNullOrWhiteSpace(s.OwnInfoURL)) s.Origin.InfoURL = s.OwnInfoURL;
            }
        }
        catch (Exception ex) { OutputLog.PROCESS_EXCEPTION_NOTIFY("Correcting went wrong", ex); }
    }

    #region Policy management

    /// <summary>
    /// Two grid layouts: with entityOwnGrid each row is one property, whose name is in column 0's
    /// Tag and value in column 1; otherwise each column is a property named by the column. A null
    /// cell becomes "". On success a save is flagged with no reason. A failure with error text is
    /// shown to the user.
    /// </summary>
    public static bool UpdateEntityFromGrid(SoaEntity entity, DataGridView grid, int rowIndex, int columnIndex, bool entityOwnGrid, out string? error, out bool needsRedisplay)
    {
        string propName;
        SoaEntity toBeModified = entity;
        DataGridViewCell cell;
        if (entityOwnGrid)
        {
            propName = grid.Rows[rowIndex].Cells[0].Tag.ToString()!;
            cell = grid.Rows[rowIndex].Cells[1];
        }
        else
        {
            propName = grid.Columns[columnIndex].Name;
            cell = grid.Rows[rowIndex].Cells[propName];
        }
        var value = cell.Value != null ? cell.Value : "";
        needsRedisplay = false;
        error = "";
        Type entityType = entity.GetType();
        // Exact type match: only plain ApplEntity and ServiceEntity edits may be redirected or
        // need confirmation.
        if (entityType == typeof(ApplEntity) || entityType == typeof(ServiceEntity))
        {
            if (!checkAppsAndSvcsEditing(propName, entity, entityType, out toBeModified, out needsRedisplay)) return false;
        }
        // actual update handling
        var success = (toBeModified).ChangeProperty(propName, value!, out bool propRedisplay, out error);
        if (success)
        {
            needsRedisplay |= propRedisplay;
            DatabaseSaveNeeded(true);
        }
        else if (!string.IsNullOrEmpty(error)) FsB.INFORM("Editing failed: " + error);
        return success;
    }
    /// <summary>
    /// A "name" edit on a non-DB_MIRROR entity is redirected to its Application or Service. A
    /// "ver"/"version" edit on an RT_MIRROR entity is redirected to its Origin. A redirected edit
    /// needs an OK from FormDeleteRename or the update is abandoned. Matching is exact and
    /// case-sensitive, and other properties pass through unchanged.
    /// </summary>
    private static bool checkAppsAndSvcsEditing(string propName, SoaEntity entity, Type entityType, out SoaEntity toBeModified, out bool needsRedisplay)
    {
        toBeModified = entity;
        needsRedisplay = false;
        if (propName.Equals("name"))     // Rename happening on database mirror entity
        {
            needsRedisplay = true;
            if (entity.EntityRealm != Realm.DB_MIRROR)
            {
                if (entityType == typeof(ApplEntity)) toBeModified = (entity as ApplEntity)!.Application;
                else if (entityType == typeof(ServiceEntity)) toBeModified = (entity as ServiceEntity)!.Service;
                if (toBeModified != entity)
                {
                    FormDeleteRename frmDelRen = new(toBeModified, "Renaming '" + toBeModified.Name + "'", FsB.MasterForm!.ImageListTree2, true);
                    if (frmDelRen.ShowDialog() != DialogResult.OK) return false;  // need to succeed
                }
            }
            return true;
        }               //** end name block
        if (propName.Equals("ver") || propName.Equals("version"))
        {
            needsRedisplay = true;
            if (entity.EntityRealm == Realm.RT_MIRROR)
            {
                if (entityType == typeof(ApplEntity)) toBeModified = (entity as ApplEntity)!.Origin;
                else if (entityType == typeof(ServiceEntity)) toBeModified = (entity as ServiceEntity)!.Origin;
                if (toBeModified != entity)
                {
                    FormDeleteRename frmDelRen = new(toBeModified, "Changing the Version of '" + toBeModified.Name + "'", FsB.MasterForm!.ImageListTree2, true);
                    if (frmDelRen.ShowDialog() != DialogResult.OK) return false;  // need to succeed
                }
            }
            return true;
        }                 //** end ver block
        return true;
    }

    /// <summary>
    /// Sorts each runtime app the endpoint's policy allows into groups: the providing app (red
    /// warning), registered users, ignored consumers, and remaining candidates. It adds a tree node
    /// group for each non-empty one. With filter set, it returns false and adds no groups when
    /// there are no candidates or none is in appsCluster. Exceptions are logged and still return
    /// true.
    /// </summary>
    public static bool DisplayExcludedAccessTree(TreeNode parentNode, EndpointEntity endpoint, bool filter = false, List<ApplEntity>? appsCluster = null, bool ensureVisible = false, System.Drawing.Font? fontBold = null)
    {
        Form? frm = parentNode.TreeView!.FindForm();
        try
        {
            FsB.AddPolicyNode(endpoint, parentNode);
            List<LinkEntity> excluded = new();
            List<Tuple<ApplEntity, Tuple<string, string, string>>> ignored = new();
            List<ApplEntity> candidates = new();
            foreach (ApplEntity app in endpoint.Policy.AllowedRuntimeApps)
            {
                if (endpoint.ProvidingApplication == app)           // app provides the endpoint
                {
                    TreeNode provApp = new("Policy allows access by the providing app: " + app.OriginAppl.DisplayName + "!");
                    provApp.ForeColor = System.Drawing.Color.Red;
                    parentNode.Nodes.Add(provApp);
                    continue;
                }
                LinkEntity? exclConsumer = endpoint.Policy.RegisteredUse.Find(l => l.Consumer == app);
                if (exclConsumer != null)                                   //  registered and excluded
                {
                    excluded.Add(exclConsumer);
                    continue;
                }
                // An ignored consume matches on intermediary name and given id, both ignoring
                // case, and on the exact resolution path.
                Tuple<string, string, string>? ignored1 = app.GetIgnoredConsumes().Find(t => t.Item1.Equals(endpoint.Intermediary!.Name, StringComparison.OrdinalIgnoreCase)
                                               && t.Item2.Equals(endpoint.IntermediaryGivenId!, StringComparison.OrdinalIgnoreCase)
                                               && t.Item3.Equals(endpoint.ResolutionPath));
                if (ignored1 is not null)
                {
                    Tuple<ApplEntity, Tuple<string, string, string>> tpl = Tuple.Create(app, ignored1);
                    ignored.Add(tpl);
                    continue;
                }
                candidates.Add(app);          // not registered yest  - not ignored
            }
            // The intersect test runs only when a cluster is given; a null cluster with candidates
            // passes the filter.
            if (filter)                                 // filter by the cluster
            {
                if (candidates.Count == 0) return false;
                if (appsCluster != null && candidates.Intersect(appsCluster).Count() == 0) return false;
            }
            if (candidates.Count > 0)
            {
                TreeNode rootCandidates = new("CANDIDATE CONSUMERS (TO BE PROCESSED)");
                rootCandidates.ForeColor = System.Drawing.Color.DarkSlateBlue;
                parentNode.Nodes.Add(rootCandidates);
                foreach (ApplEntity app in candidates)
                {
                    bool toBeShown = appsCluster != null && appsCluster.Contains(app);
                    TreeNode cand = FsB.TreeNodeSoaAssetAlt(rootCandidates, app, app.OriginAppl.DisplayName, toBeShown ? fontBold : null);
                    FsB.InsertPolicyKeyNodes(app.Application, cand);
                    FsB.InsertPolicyKeyNodes(app, cand);
                    if (toBeShown)
                    {
                        cand.ForeColor = System.Drawing.Color.Red;
                        if (ensureVisible) cand.EnsureVisible();
                    }
                }
            }
            // The list named ignored is shown under "EXCLUDED CONSUMERS", and each node's Tag
            // holds the app and its matching ignore tuple.
            if (ignored.Count > 0)
            {
                TreeNode rootIgnored = new("EXCLUDED CONSUMERS");
                rootIgnored.ForeColor = System.Drawing.Color.DarkSlateBlue;
                parentNode.Nodes.Add(rootIgnored);
                foreach (var t in ignored)
                {
                    ApplEntity app = t.Item1;
                    bool toBeShown = appsCluster != null && appsCluster.Contains(app);
                    TreeNode ignor = FsB.TreeNodeSoaAssetAlt(rootIgnored, app, app.OriginAppl.DisplayName, toBeShown ? fontBold : null);
                    FsB.InsertPolicyKeyNodes(app.Application, ignor);
                    FsB.InsertPolicyKeyNodes(app, ignor);
                    if (appsCluster != null && appsCluster.Contains(app))
                    {
                        ignor.ForeColor = System.Drawing.Color.Firebrick;
                        if (ensureVisible) ignor.EnsureVisible();
                    }
                    ignor.Tag = t;
                }
            }
            // The list named excluded holds registered uses and is shown under "REGISTERED
            // CONSUMERS", one node per LinkEntity.
            if (excluded.Count > 0)
            {
                TreeNode rootExcluded = new("REGISTERED CONSUMERS");
                rootExcluded.ForeColor = System.Drawing.Color.DarkSlateBlue;
                parentNode.Nodes.Add(rootExcluded);
                foreach (var excl in excluded)
                {
                    bool toBeShown = appsCluster != null && appsCluster.Contains(excl.Consumer);
                    TreeNode excCand = FsB.TreeNodeSoaAssetAlt(rootExcluded, excl, excl.Consumer.OriginAppl.DisplayName, toBeShown ? fontBold : null);
                    FsB.InsertPolicyKeyNodes(excl.Consumer.Application, excCand);
                    FsB.InsertPolicyKeyNodes(excl.Consumer, excCand);
                    if (toBeShown)
                    {
                        excCand.ForeColor = System.Drawing.Color.Red;
                        if (ensureVisible) excCand.EnsureVisible();
                    }
                }
            }
            return true;
        }
        catch (Exception ex)
        {
            OutputLog.PROCESS_EXCEPTION("Error in DisplayExcludedAccessTree", ex);
            return true;
        }
    }

    #endregion

    private static string c_commandsLog = string.Empty;
}
