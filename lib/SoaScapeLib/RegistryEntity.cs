namespace SoaScapeLib
{
    /// <summary>
    /// The API registry the database is reconciled with (at most one).
    /// </summary>
    public class RegistryEntity : SoaEntity
    {
        /// <summary>
        /// The registry type (only "SoaScape1" exists).
        /// </summary>
        internal string RegistryType { get; set; } = "";
        public string URL { get; set; } = "";
        public string URL2 { get; set; } = "";
        public string User { get; set; } = "";
        public string SecurityDomain { get; set; } = "";

        /// <summary>
        /// All intermediaries; the registry reader picks the ones that use the registry.
        /// </summary>
        public List<IntermediaryEntity> AllIntermediaries => SoaBrowser.AllIntermediaries;

        public void SetValues(string name, string type, string url, string url2, string user, string securityDomain)
        {
            Name = name;
            RegistryType = type ?? "";
            URL = url ?? "";
            URL2 = url2 ?? "";
            User = user ?? "";
            SecurityDomain = securityDomain ?? "";
        }

        public override string EntityClassName => "API Registry";

        public override void Delete()
        {
            if (SoaBrowser.CurrentRegistryEntity == this) SoaBrowser.CurrentRegistryEntity = null;
        }
    }
}
