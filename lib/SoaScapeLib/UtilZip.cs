using ICSharpCode.SharpZipLib.Zip;

namespace SoaScapeLib
{
    /// <summary>
    /// Password-protected registry zips (one per gateway): entries "&lt;epFolder&gt;/" and
    /// "&lt;epFolder&gt;/index.xml" etc.
    /// </summary>
    public static class UtilZip
    {
        /// <summary>
        /// Fills root with the zip's folders and files; folder links are entry paths ending in
        /// '/', file links the entry names. Folders only implied by file names are added too.
        /// </summary>
        public static void GetAllEntries(string zipPath, RegistryEntry root, string password)
        {
            Dictionary<string, RegistryEntry> folders = new Dictionary<string, RegistryEntry>();
            using (ZipFile zip = new ZipFile(zipPath))
            {
                zip.Password = password;
                foreach (ZipEntry entry in zip)
                {
                    string name = entry.Name.Replace('\\', '/');
                    string[] parts = name.TrimEnd('/').Split('/');
                    RegistryEntry parent = root;
                    string path = "";
                    for (int i = 0; i < parts.Length - (entry.IsDirectory ? 0 : 1); i++)
                    {
                        path += parts[i] + "/";
                        if (!folders.TryGetValue(path, out RegistryEntry folder))
                        {
                            folder = new RegistryEntry(true) { Name = parts[i], Link = path };
                            folders.Add(path, folder);
                            parent.AddChild(folder);
                        }
                        parent = folder;
                    }
                    if (!entry.IsDirectory)
                        parent.AddChild(new RegistryEntry(false) { Name = parts[parts.Length - 1], Link = name });
                }
            }
        }

        /// <summary>
        /// The text of an entry, or null when the archive has no such entry or it cannot be read.
        /// </summary>
        public static string ReadFile(ZipFile zip, string entryName, string password)
        {
            try
            {
                zip.Password = password;
                ZipEntry entry = zip.GetEntry(entryName.Replace('\\', '/'));
                if (entry == null)
                {
                    OutputLog.LOG("Missing in the zip file: " + entryName, OutputLog.LOG_TYPE.ERROR);
                    return null;
                }
                using (StreamReader reader = new StreamReader(zip.GetInputStream(entry)))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Cannot read " + entryName + " from the zip file", e);
                return null;
            }
        }

        /// <summary>
        /// Extracts one entry of the zip below targetDir (keeping its folders); fullPath is the
        /// extracted file.
        /// </summary>
        public static bool CheckExtractFile(string zipPath, string entryName, string targetDir, string password, out string fullPath)
        {
            fullPath = null;
            try
            {
                using (ZipFile zip = new ZipFile(zipPath))
                {
                    zip.Password = password;
                    ZipEntry entry = zip.GetEntry(entryName.Replace('\\', '/'));
                    if (entry == null || entry.IsDirectory)
                        return false;
                    string path = Path.Combine(targetDir, entry.Name.Replace('/', Path.DirectorySeparatorChar));
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    using (Stream input = zip.GetInputStream(entry))
                    using (FileStream output = File.Create(path))
                    {
                        input.CopyTo(output);
                    }
                    fullPath = path;
                    return true;
                }
            }
            catch (Exception e)
            {
                OutputLog.PROCESS_EXCEPTION("Cannot extract " + entryName + " from " + zipPath, e);
                return false;
            }
        }
    }
}
