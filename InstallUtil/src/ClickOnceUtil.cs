/*
 * Reads ClickOnce deployment state from environment variables and, on a network-deployed run,
 * unpacks zip archives from the deployment data directory into folders under a work directory. The
 * constructor fixes the work directory and the archive file names. OnSetupExpandDoc,
 * OnSetupExpandWeb and ExpandWORK each build an archive path and an output folder, then pass them
 * to expandFile, which empties the output folder before extracting. Each reports a bool result and
 * returns its message through an out string for the caller to log.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace InstallUtil {
    public  class ClickOnceUtil {
        public string WorkDirectoryPath { get; private set; }
        public string WorkDirName { get; private set; }
        public string WebDirName { get; private set; }
        public string DocDirName { get; private set; }

        /// <summary>
        /// The three compressed names are archive file names looked up in the data directory (or
        /// the test input directory), while workDirectoryPath is the root that the archives are
        /// extracted into.
        /// </summary>
        public ClickOnceUtil(string workDirectoryPath, string compressedWorkDirName, string compressedWebDirName, string compressedDocDirName) { 
            WorkDirectoryPath = workDirectoryPath;
            WorkDirName = compressedWorkDirName;
            WebDirName = compressedWebDirName;
            DocDirName = compressedDocDirName;
        }
        /// <summary>
        /// Stricter than IsNetworkDeployed because it also requires a non-blank
        /// ClickOnce_DataDirectory, so callers can append to DataDirectory() without getting null.
        /// Any exception while reading the variables yields false.
        /// </summary>
        public static bool IsNetworkDeployedEx() { 
             try {
                // ToLower makes the flag case-insensitive, so "True" counts. An unset variable
                // gives null, which is not equal to "true".
                if (Environment.GetEnvironmentVariable("ClickOnce_IsNetworkDeployed")?.ToLower() != "true")
                    return false;
                return !string.IsNullOrWhiteSpace(Environment.GetEnvironmentVariable("ClickOnce_DataDirectory"));
                }
            catch (Exception) {
                return false;
                }
        }
        /// <summary>
        /// Checks the flag only and returns false when the variable is unset.
        /// </summary>
        public static bool IsNetworkDeployed() {
            return Environment.GetEnvironmentVariable("ClickOnce_IsNetworkDeployed")?.ToLower() == "true";
        }
        
        public static bool IsFirstRun() {
            return Environment.GetEnvironmentVariable("ClickOnce_IsFirstRun")?.ToLower() == "true";
        }
        /// <summary>
        /// Returns null when the variable is unset. Callers below first check IsNetworkDeployedEx.
        /// </summary>
        public static string DataDirectory() {
            return Environment.GetEnvironmentVariable("ClickOnce_DataDirectory");
        }
        public static string ActivationUri() {
            return Environment.GetEnvironmentVariable("ClickOnce_ActivationUri");
        }
        public static string TimeOfLastUpdateCheck() {
            return Environment.GetEnvironmentVariable("ClickOnce_TimeOfLastUpdateCheck");
        }
        public static string UpdatedApplicationFullName() {
            return Environment.GetEnvironmentVariable("ClickOnce_UpdatedApplicationFullName");
        }
        public static string LocalApplicationData() {
            return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            }
        public static string ApplicationData() { 
            return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }
        public static string UpdatedVersion() {
            return Environment.GetEnvironmentVariable("ClickOnce_UpdatedVersion");
        }
        public static string UpdateLocation() {
            return Environment.GetEnvironmentVariable("ClickOnce_UpdateLocation");
        }
        /// <summary>
        /// Both skip cases return true, so the caller sees success. In the development environment
        /// a message is returned, but on later runs toLog is empty.
        /// </summary>
        public bool OnSetupExpandDoc(out string toLog) { 
            if (!IsNetworkDeployedEx()) { 
                toLog = "Product executes in the development environment";
                return true;
                }
            if (!IsFirstRun()) { 
                toLog = "";
                return true;
                }
            string dataDirectory = DataDirectory();
            // Adds a separator only when one is missing. For example, "C:\Data" with DocDirName
            // "doc.zip" becomes "C:\Data\doc.zip".
            string inputDirectory = dataDirectory + (dataDirectory.EndsWith("\\")? DocDirName : "\\" + DocDirName);
            string outputDirectory = (WorkDirectoryPath.EndsWith("\\")? WorkDirectoryPath : WorkDirectoryPath + "\\") + "DOC";
            return expandFile("subdirectory 'DOC'", inputDirectory, outputDirectory, out toLog);
            }
        /// <summary>
        /// Same flow as OnSetupExpandDoc, but it uses WebDirName and extracts into the "web"
        /// subfolder.
        /// </summary>
        public bool OnSetupExpandWeb(out string toLog) {
            if (!IsNetworkDeployedEx()) {
                toLog = "Product executes in the development environment";
                return true;
            }
            if (!IsFirstRun()) {
                toLog = "";
                return true;
            }
            string dataDirectory = DataDirectory();
            string inputDirectory = dataDirectory + (dataDirectory.EndsWith("\\") ? WebDirName : "\\" + WebDirName);
            string outputDirectory = (WorkDirectoryPath.EndsWith("\\") ? WorkDirectoryPath : WorkDirectoryPath + "\\") + "web";
            return expandFile("subdirectory 'web'", inputDirectory, outputDirectory, out toLog);
        }

        /// <summary>
        /// Unlike the DOC and web steps, this runs on every deployed run, and IsFirstRun is only
        /// logged. The test directories are used only when the app is not network deployed. An
        /// empty testInputDirectory becomes "\".
        /// </summary>
        public bool ExpandWORK(out string toLog, string testInputDirectory = "", string testOutputDirectory = "") {
            string inputDirectory;
            string outputDirectory;

            toLog = "";
            if (IsNetworkDeployedEx()) {
                inputDirectory = Environment.GetEnvironmentVariable("ClickOnce_DataDirectory");
                if (!inputDirectory.EndsWith("\\")) {
                    inputDirectory = inputDirectory + "\\";
                }
                outputDirectory = WorkDirectoryPath.EndsWith("\\") ? WorkDirectoryPath : WorkDirectoryPath + "\\";
                // This prefix survives only if the directory check below fails. expandFile
                // overwrites toLog through its out parameter.
                toLog = "Input Directory: '" + inputDirectory + "', first (setup) run: " + IsFirstRun().ToString() + ". ";
            }
            else {
                inputDirectory = testInputDirectory.EndsWith("\\") ? testInputDirectory : testInputDirectory + "\\";

                if (string.IsNullOrWhiteSpace(testOutputDirectory)) { 
                    outputDirectory = WorkDirectoryPath.EndsWith("\\") ? WorkDirectoryPath : WorkDirectoryPath + "\\";
                }
                else {
                    outputDirectory = testOutputDirectory.EndsWith("\\") ? testOutputDirectory : testOutputDirectory + "\\";
                }
            }
            if (!Directory.Exists(inputDirectory)) {
                toLog += $"Cannot expand workdirectory. The specified directory '{inputDirectory} does not exist";
                return false;
            }

            string filePath = inputDirectory + WorkDirName;
            return expandFile("WORK Directory", filePath, outputDirectory, out toLog);
        }

        /// <summary>
        /// If the archive is missing, it returns false and leaves the output folder untouched.
        /// Otherwise every existing file and subfolder in the output directory is deleted first.
        /// </summary>
        private bool expandFile(string toReport, string filePath, string outputDirectory, out string toLog) {
            if (!File.Exists(filePath)) {
                toLog = $"Cannot expand {toReport}. Input file '{filePath} does not exist";
                return false;
            }
            
            // CreateDirectory also returns the existing directory when the folder is already
            // there.
            DirectoryInfo directoryInfo = Directory.CreateDirectory(outputDirectory);
            directoryInfo.GetFiles().ToList().ForEach(delegate (FileInfo f) { f.Delete(); });
            // The deletions sit outside the try, so a locked file throws to the caller instead of
            // being reported in toLog.
            directoryInfo.GetDirectories().ToList().ForEach(delegate (DirectoryInfo d) { d.Delete(true); });

            try {
                // An unreadable archive or an IO failure here is caught below and turned into a
                // false result.
                ZipFile.ExtractToDirectory(filePath, outputDirectory);
                toLog = $"The contents of the {toReport} copied from the setup directory: {filePath} to: {outputDirectory}";
                return true;
            }
            catch (Exception exception) {
                // Only the first level of inner exception is added to the message.
                string message = $"INTERNAL ERROR!\r\n{exception.Message}";
                if (exception.InnerException != null) { 
                    message += $"\n\rInner Exception:\n\r{exception.InnerException.Message}";
                }
                toLog = message;
                return false;
            }
        }
    }
}
