namespace SoaScapeLib
{
    /// <summary>
    /// A consume relation. Design time: an application version consumes an API version
    /// (ConsumedService). Runtime: a deployed application consumes an endpoint (ConsumedEndpoint);
    /// its sources tell why it exists. A link made with the constructor alone is not part of the
    /// model (policies use such links to describe uses); SoaBrowser.AddDesignTimeUse and
    /// AddRuntimeUse add links to the model.
    /// </summary>
    public class LinkEntity : SoaEntity
    {
        public LinkEntity()
        {
        }

        public LinkEntity(ApplEntity consumer, SoaEntity consumed, SourcePolicy source)
        {
            Consumer = consumer;
            Consumed = consumed;
            RelationSourcePolicy = source;
            EntityRealm = consumed is EndpointEntity ? Realm.Deployed : Realm.REALIZATION;
        }

        public ApplEntity Consumer { get; set; }

        /// <summary>
        /// The API version (design time) or the endpoint (runtime) consumed.
        /// </summary>
        public SoaEntity Consumed { get; set; }
        public ServiceEntity ConsumedService => Consumed as ServiceEntity;
        public EndpointEntity ConsumedEndpoint => Consumed as EndpointEntity;
        public override ApplEntity Application => Consumer;

        public SourcePolicy RelationSourcePolicy { get; set; }

        /// <summary>
        /// The same sources, as the policy code names them.
        /// </summary>
        public SourcePolicy PolicySource
        {
            get => RelationSourcePolicy;
            set => RelationSourcePolicy = value;
        }

        /// <summary>
        /// Adds a source (a SourcePolicy value); other kinds of source are not recorded.
        /// </summary>
        public void AddSource(object source)
        {
            if (source is SourcePolicy policy) RelationSourcePolicy |= policy;
        }

        public void RemoveSource(object source)
        {
            if (source is SourcePolicy policy) RelationSourcePolicy &= ~policy;
        }

        public void RemoveSources(object sources)
        {
            RemoveSource(sources);
        }

        public string SourcesString => RelationSourcePolicy == SourcePolicy.None ? "none"
            : string.Join(", ", Enum.GetValues(typeof(SourcePolicy)).Cast<SourcePolicy>().Where(s => s != SourcePolicy.None && RelationSourcePolicy.HasFlag(s)));

        private string consumedName => ConsumedEndpoint != null ? ConsumedEndpoint.LongName : ConsumedService?.VerboseName;
        public string DisplayName => (Consumer == null ? "" : Consumer.DisplayName) + " --> " + consumedName;
        public override string Name
        {
            get => base.Name ?? DisplayName;
            set => base.Name = value;
        }
        public override string VerboseName => (Consumer == null ? "" : Consumer.VerboseName) + " --> " + consumedName;
        public override string VerboseName2 => VerboseName;
        public override string EntityClassName => IsDeployed ? "Runtime Consume" : "Design-time Consume";

        public override string DisplayImageKey()
        {
            return IsDeployed ? "link_rt" : "link";
        }

        public override List<GridEntry> GetGridFields(bool verbose = false)
        {
            var fields = new List<GridEntry>
            {
                new GridEntry("consumer", "Consumer", Consumer?.VerboseName),
                new GridEntry("consumed", "Consumed", consumedName),
            };
            if (IsDeployed) fields.Add(new GridEntry("sources", "Source(s)", SourcesString));
            if (verbose) fields.Add(new GridEntry("description", "Description", Description, true));
            return fields;
        }

        public override void Delete()
        {
            SoaBrowser.c_links.Remove(this);
        }
    }
}
