/*
 * Checks that ClickOnceUtil.ExpandWORK unpacks the work zip from an input folder into the output
 * folder and replaces what was there. It also checks that ExpandWORK returns false, with a log
 * that explains why, when the input folder or the zip is missing. TestDirs gives each test its own
 * empty folder under the temp path.
 */
using System;
using System.IO;
using System.IO.Compression;
using InstallUtil;
using Xunit;

namespace Reconciler.Tests
{
    public class ClickOnceUtilTests
    {
        [Fact]
        public void ExpandWORK_UnpacksWorkZipIntoOutputFolder() {
            string root = TestDirs.Fresh("clickonce");
            string input = Path.Combine(root, "in");
            string source = Path.Combine(root, "src");
            Directory.CreateDirectory(Path.Combine(source, "LOG"));
            File.WriteAllText(Path.Combine(source, "LOG", "a.txt"), "x");
            Directory.CreateDirectory(input);
            // CreateFromDirectory puts the contents of src at the archive root, not src itself, so
            // the zip holds LOG/a.txt.
            ZipFile.CreateFromDirectory(source, Path.Combine(input, "work.zip"));
            string output = Path.Combine(root, "out");
            Directory.CreateDirectory(output);
            // A leftover file in the output lets the test see that old output content is gone
            // after expanding.
            File.WriteAllText(Path.Combine(output, "stale.txt"), "old");

            var util = new ClickOnceUtil(output, "work.zip", "web.zip", "doc.zip");
            Assert.True(util.ExpandWORK(out string log, input, output), log);
            Assert.True(File.Exists(Path.Combine(output, "LOG", "a.txt")));
            Assert.False(File.Exists(Path.Combine(output, "stale.txt")));
        }

        [Fact]
        public void ExpandWORK_FailsWhenInputFolderOrFileIsMissing() {
            string root = TestDirs.Fresh("clickonce-missing");
            var util = new ClickOnceUtil(root, "work.zip", "web.zip", "doc.zip");
            Assert.False(util.ExpandWORK(out string log, Path.Combine(root, "nowhere"), root));
            Assert.Contains("does not exist", log);
            // The second call gets a folder that exists but holds no work.zip, so the log must
            // name the file.
            Assert.False(util.ExpandWORK(out log, root, root));
            Assert.Contains("work.zip", log);
        }
    }

    internal static class TestDirs
    {
        public static string Fresh(string name) {
            // The process id keeps concurrent test runs apart and the name keeps tests apart. A
            // leftover folder from an earlier run is deleted so each test starts empty.
            string dir = Path.Combine(Path.GetTempPath(), "reconciler-tests-" + System.Diagnostics.Process.GetCurrentProcess().Id, name);
            if (Directory.Exists(dir))
                Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
