namespace SoaScapeLib
{
    /// <summary>
    /// A node of the registry tree: a folder or a file, with its link (url, path or zip entry).
    /// </summary>
    public class RegistryEntry
    {
        private readonly bool m_isDirectory;

        public RegistryEntry(bool isDirectory)
        {
            m_isDirectory = isDirectory;
        }

        public string Name { get; set; }
        public string Link { get; set; }
        public List<RegistryEntry> DirChildren { get; } = new List<RegistryEntry>();
        public List<RegistryEntry> FileChildren { get; } = new List<RegistryEntry>();

        public void AddChild(RegistryEntry child)
        {
            if (child.m_isDirectory)
                DirChildren.Add(child);
            else
                FileChildren.Add(child);
        }
    }
}
