/*
 * Exercises startup helpers through xUnit facts: creating the work subdirectories and writing a
 * log file, reporting a missing work root or a blocked LOG folder, saving settings to a config
 * file and loading them back, saving and restoring form layouts, finding and highlighting entity
 * nodes in a tree, string utilities, and the version check against the database. Several tests
 * change shared static state: FsB.MasterForm, the OutputLog directory, Settings.Default and
 * Housekeeping.DatabaseReconcilerVersion. They put it back in finally blocks so later tests don't
 * see the changes. Tests that touch disk each use their own directory from TestDirs.Fresh.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SDEF;
using SoaGui;
using SoaScapeLib;
using Xunit;

namespace Reconciler.Tests
{
    public class StartupTests
    {
        /// <summary>
        /// Subdirectory names passed to EnsureWorkSubdirectories by both directory tests.
        /// </summary>
        private static readonly List<string> c_subdirs = new List<string> { "LOG", "DOC", "web", "SpecialReports" };

        [Fact]
        public void WorkDirectoryIsPreparedAndLogFileWritten()
        {
            string root = TestDirs.Fresh("startup-work");
            // The error text is the assertion message, so a failure shows the reported reason.
            Assert.True(FsB.EnsureWorkSubdirectories(root, c_subdirs, out string err, false), err);
            Assert.All(c_subdirs, d => Assert.True(Directory.Exists(Path.Combine(root, d))));

            // The log directory is set before OPEN_LOG; the log is then found by the
            // "Startup_*.log" pattern, and Single also asserts that exactly one such file was
            // written.
            OutputLog.SetLogDirectoryPath(Path.Combine(root, "LOG"));
            OutputLog.OPEN_LOG("Startup", "header");
            OutputLog.LOG("first line");
            OutputLog.CLOSE_LOG();
            string file = Directory.GetFiles(Path.Combine(root, "LOG"), "Startup_*.log").Single();
            Assert.Equal(new[] { "header", "first line" }, File.ReadAllLines(file));
        }

        [Fact]
        public void MissingWorkDirectoryAndUnwritableLogFolderAreReported()
        {
            string root = TestDirs.Fresh("startup-errors");
            Assert.False(FsB.EnsureWorkSubdirectories(Path.Combine(root, "missing"), c_subdirs, out string err, false));
            Assert.Contains("does not exist", err);
            // A plain file at the LOG path makes creating that subdirectory fail, and the error is
            // expected to name LOG.
            File.WriteAllText(Path.Combine(root, "LOG"), "a file where the LOG directory belongs");
            Assert.False(FsB.EnsureWorkSubdirectories(root, c_subdirs, out err, true));
            Assert.Contains("LOG", err);

            // The log path now names a file, so OPEN_LOG can't create a log and leaves LogFileName
            // null, while LOG and CLOSE_LOG must still run without throwing.
            OutputLog.LogDirectoryPath = Path.Combine(root, "LOG");
            OutputLog.OPEN_LOG("Nowhere");
            Assert.Null(OutputLog.LogFileName);
            OutputLog.LOG("still logged to the output box only");
            OutputLog.CLOSE_LOG();
        }

        [Fact]
        public void SettingsSavedToConfigFileAreLoadedBack()
        {
            var general = Reconciler.Properties.Settings.Default;
            var settings = new BaseSettings();
            // Settings.Default is the only group, registered under CONST.CommonSettings.
            settings.InitializeSettings(new Dictionary<string, ApplicationSettingsBase> { { CONST.CommonSettings, general } }, new List<ApplicationSettingsBase>());
            FsB.MasterForm = new FormMaster { UserSettings = settings };
            string file = Path.Combine(TestDirs.Fresh("startup-settings"), "user.config");
            try
            {
                // Values 42 and the work path are saved, then overwritten with 7 and "elsewhere",
                // so the asserts after loading pass only if the file's values were read back.
                general.LimitLogFiles = 42;
                general.WorkDirectory = @"C:\Work\";
                OutputLog.SaveSettings(file, settings.SettingGroups);
                Assert.Contains(">True<", File.ReadAllText(file));   // OpenDatabaseDialog still at its default
                general.LimitLogFiles = 7;
                general.WorkDirectory = "elsewhere";

                using (var form = new FormSettings())
                    form.LoadSettingsFromFile(file);
                Assert.Equal(42, general.LimitLogFiles);
                Assert.Equal(@"C:\Work\", general.WorkDirectory);
            }
            finally
            {
                // Reload drops the in-memory changes so other tests see the persisted settings.
                general.Reload();
                FsB.MasterForm = null;
            }
        }

        [Fact]
        public void FormLayoutIsSavedAndRestored()
        {
            // A new FormMaster, so the layout count reflects only the two saves below.
            FsB.MasterForm = new FormMaster();
            try
            {
                using (var form = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(40, 50, 400, 300) })
                    FsB.SaveFormLayout(form, "1");
                // These bounds lie far outside any screen.
                using (var form = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(-5000, -5000, 300, 200) })
                    FsB.SaveFormLayout(form, "2");
                Assert.Equal(2, FsB.MasterForm.GetAllFormsLayouts().Count);

                using (var form = new Form())
                {
                    FsB.LoadFormLayoutFromSettings(form, "1");
                    Assert.Equal(new Rectangle(40, 50, 400, 300), form.Bounds);
                }
                // Preset bounds let the assert detect that the saved layout was not applied.
                using (var form = new Form { Bounds = new Rectangle(10, 10, 200, 100) })
                {
                    FsB.LoadFormLayoutFromSettings(form, "2");   // off every screen: ignored
                    Assert.Equal(new Rectangle(10, 10, 200, 100), form.Bounds);
                }
            }
            finally
            {
                FsB.MasterForm = null;
            }
        }

        [Fact]
        public void FindHighlightsAndSelectsEntityNodes()
        {
            var a = new Entity { Name = "a" };
            var b = new Entity { Name = "b" };
            using (var tree = new TreeView())
            {
                // The returned node is used as the parent for b's node.
                TreeNode root = FsB.TreeNodeSoaAsset(tree.Nodes, a, "A", "appl");
                FsB.TreeNodeSoaAsset(root.Nodes, b, "B", "appl");
                FsB.HightlightEntities(new List<Entity> { b }, tree);
                Assert.Equal(Color.Yellow, root.Nodes[0].BackColor);
                // SelectNodeForEntity both returns b's node and makes it the tree's selected node.
                Assert.Same(root.Nodes[0], FsB.SelectNodeForEntity(tree, b));
                Assert.Same(root.Nodes[0], tree.SelectedNode);
                FsB.ClearHighlight(tree);
                Assert.Equal(Color.Empty, root.Nodes[0].BackColor);
                // An entity not in the tree yields null.
                Assert.Null(FsB.GetSoaEntityNode(tree, new Entity()));
            }
            // A plain Form type gives a null result and an error naming Form.
            Assert.Null(FsB.EnforceForm(typeof(Form), out string err));
            Assert.Contains("Form", err);
        }

        [Fact]
        public void StringRules()
        {
            Assert.True("Billing API".IsValidName());
            // A slash, whitespace only and 201 characters are each rejected.
            Assert.False("a/b".IsValidName());
            Assert.False(" ".IsValidName());
            Assert.False(new string('x', 201).IsValidName());
            // Three characters are kept and "..." is appended.
            Assert.Equal("abc...", "abcdef".UpTo(3));
            Assert.True(UtilString.IsValidEmail("jan.smit@example.org"));
            Assert.False(UtilString.IsValidEmail("jan.smit@example"));
            Assert.Equal("Load Policies And Finalize", UtilString.SeparateCamelCase("LoadPoliciesAndFinalize"));
            Assert.Equal("API Registry", UtilString.SeparateCamelCase("APIRegistry"));
            // "/api/v1" and "/apx" first differ at index 3 ('i' vs 'x'); when one string is a
            // prefix of the other, the result is the shorter length, here 4.
            Assert.Equal(3, UtilString.GetFirstDiffIndex("/api/v1", "/apx"));
            Assert.Equal(4, UtilString.GetFirstDiffIndex("/api/v1", "/api"));
            // Listed words are removed regardless of case ("the" matches "The") and the rest is
            // trimmed.
            Assert.Equal("Portal", "The Portal (old)".ToSignificant(new List<string> { "the", "(old)" }));
            Assert.Equal("aGVsbG8=", UtilString.Base64Encode("hello"));

            // Each row is a name, an empty second value and an id.
            var rows = new[] { Tuple.Create("Payroll", "", 10), Tuple.Create("Payment", "", 11), Tuple.Create("Paymant", "", 12), Tuple.Create("HR", "", 13) };
            var best = UtilString.GetSimilarLevenshtein("payment", rows, 1);
            Assert.Equal(Tuple.Create(1, 0, 11), best[0]);
            Assert.Single(best);
            // "paymint" is one substitution from both "Payment" and "Paymant", so both rows are
            // returned.
            Assert.Equal(new[] { 1, 2 }, UtilString.GetSimilarLevenshtein("paymint", rows, 1).Select(t => t.Item1));   // a tie at the cut-off stays
        }

        [Fact]
        public void ReconcilerVersionAgainstDatabaseAndCtrlKeyWithoutUser32()
        {
            Assert.Equal(CONST.DefaultProductVersion, Housekeeping.CurrentProductVersion());
            try
            {
                // A database version newer than the running one makes the check fail; the tag
                // carries the database version and the comment says "newer".
                Housekeeping.DatabaseReconcilerVersion = "12.1.0.0";
                Assert.False(Housekeeping.VerifyReconcilerVersion("12.0.0.0", out string tag, out string comment));
                Assert.Equal("12.1.0.0", tag);
                Assert.Contains("newer", comment);
                Assert.True(Housekeeping.VerifyReconcilerVersion("12.1.0.0", out _, out comment));
            }
            finally
            {
                // Reset so later tests don't compare against this version.
                Housekeeping.DatabaseReconcilerVersion = "";
            }
            Assert.False(Unifier.PeekSpecialProcessing());
        }
    }
}
