namespace SoaScapeLib
{
    /// <summary>
    /// Reading of registry files in the current access mode (network, file system or zip), as
    /// the endpoints use it.
    /// </summary>
    public interface IRegistryReader
    {
        bool GetUrl(IntermediaryEntity im, string registryFolder, string filePortion, out string url);
        bool ReadFile(string path, out string contents);
    }
}
