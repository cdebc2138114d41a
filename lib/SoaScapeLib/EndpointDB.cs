namespace SoaScapeLib
{
    /// <summary>
    /// An endpoint kept in the database. While the registry is loaded it is attached to the
    /// registry endpoint it matches.
    /// </summary>
    public class EndpointDB : EndpointEntity
    {
        public EndpointRegistry AttachedEndpointRegistry { get; set; }
        public bool IsAttached { get; set; }
        public Markings Flags { get; set; }
        public bool InfrastructureService { get; set; }
        public bool IsGatewayEndpoint { get; set; }
        public List<ApplEntity> ConsumedByApplications => ConsumedBy.ConvertAll(l => l.Consumer).Distinct().ToList();

        public override void Delete()
        {
            foreach (LinkEntity link in ConsumedBy) link.Delete();
            SetCascadedTo(null);
            foreach (EndpointEntity from in CascadedFrom) from.SetCascadedTo(null);
            SoaBrowser.c_endpoints.Remove(this);
        }
    }
}
