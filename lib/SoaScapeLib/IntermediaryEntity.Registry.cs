namespace SoaScapeLib
{
    /// <summary>
    /// The API registry side of an intermediary: where its registry tree is, its special
    /// endpoints and consumers, user-defined and policy-inferred routings (kept in XmlDefinition
    /// next to directoryName).
    /// </summary>
    public partial class IntermediaryEntity : IComparable<IntermediaryEntity>
    {
        private const string c_registryType = "WSGateway";

        /// <summary>
        /// Location of the gateway's tree found by the last discovery: the url or folder of its
        /// "web" directory, or its zip file.
        /// </summary>
        public string RegistryTreeUrl { get; private set; }

        public void SetRegistryTreeUrl(string url)
        {
            RegistryTreeUrl = url;
        }

        /// <summary>
        /// API gateways (type WSGateway) publish their endpoints to the registry.
        /// </summary>
        public static bool IsUsingRegistry(string intermediaryType)
        {
            return c_registryType.Equals(intermediaryType);
        }

        public bool IsUsingRegistry()
        {
            return IsUsingRegistry(IntermediaryType);
        }

        /// <summary>
        /// By name: the registry reader keeps gateways in sorted dictionaries.
        /// </summary>
        public int CompareTo(IntermediaryEntity other)
        {
            return string.CompareOrdinal(Name, other?.Name);
        }
    }
}
