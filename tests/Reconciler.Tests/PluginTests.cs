/*
 * Checks that the plug-in handler loads a plug-in assembly from a work directory's plugins folder
 * and opens its window, and that a missing or unreadable assembly makes loading return false so
 * that opening shows nothing. Each test builds its own fresh work directory with workDirWith,
 * which writes the given bytes under the one file name the handler looks for.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SoaScapeLib;
using Xunit;
using Handler = PluginHandler.PluginHandler;

namespace Reconciler.Tests
{
    public class PluginTests
    {
        // The stand-in plug-in built by test.sh (stubs/Layer7Plugin).
        static readonly string c_stub = Path.GetFullPath(Path.Combine(typeof(PluginTests).Assembly.Location,
            "../../../../../../stubs/Layer7Plugin/bin/Debug/net48/Layer7Plugin.dll"));

        /// <summary>
        /// A null dll leaves the plugins folder empty, which is how the missing case is built; any
        /// other bytes are written as they are, valid or not.
        /// </summary>
        static string workDirWith(string name, byte[] dll) {
            string work = TestDirs.Fresh(name);
            Directory.CreateDirectory(Path.Combine(work, "plugins"));
            if (dll != null)
                File.WriteAllBytes(Path.Combine(work, "plugins", "Layer7Plugin.dll"), dll);
            return work;
        }

        [Fact]
        public void LoadLayer7Plugin_LoadsStandInFromWorkDirectoryAndOpensItsWindow() {
            Assert.True(Handler.LoadLayer7Plugin(workDirWith("plugin-ok", File.ReadAllBytes(c_stub))));
            Handler.OpenLayer7PluginUI();
            // The window is matched by its type name because the form's type comes from the
            // dynamically loaded assembly, which this test does not reference directly.
            Form window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "Layer7PluginForm");
            Assert.NotNull(window);
            // Closing it keeps the window out of Application.OpenForms for tests that count open
            // forms.
            window.Close();
        }

        [Fact]
        public void LoadLayer7Plugin_ReportsMissingOrInvalidPluginAndNothingOpens() {
            OutputLog.Mute = true;
            Assert.False(Handler.LoadLayer7Plugin(workDirWith("plugin-missing", null)));
            Assert.False(Handler.LoadLayer7Plugin(workDirWith("plugin-invalid", new byte[] { 1, 2, 3 })));
            Assert.False(Handler.Layer7PluginLoaded);
            // The form count taken before opening lets the equality below show that the open call
            // added no window while nothing was loaded.
            int open = Application.OpenForms.Count;
            Handler.OpenLayer7PluginUI();
            Assert.Equal(open, Application.OpenForms.Count);
        }
    }
}
