namespace SoaScapeLib
{
    /// <summary>
    /// Applications that are connected with each other, directly or through other members.
    /// </summary>
    public class AppCluster
    {
        public List<ApplEntity> Cluster { get; set; }
    }
}
