namespace SoaScapeLib
{
    /// <summary>
    /// SoaScape Web's answer to the INFO command: the gateway directories present on the server,
    /// per directory the latest change of its registry files and the time its zip was made.
    /// </summary>
    public class ApiRegistryInfo
    {
        public List<string> PresentDataDirectories { get; set; } = new List<string>();
        public Dictionary<string, DateTime> LatestServiceUpdate { get; set; } = new Dictionary<string, DateTime>();
        public Dictionary<string, DateTime> ZipFilesUpdate { get; set; } = new Dictionary<string, DateTime>();
    }
}
