namespace SoaScapeLib
{
    /// <summary>
    /// Something that provides and consumes APIs: an application (at any level) or a composite.
    /// </summary>
    public class AgentEntity : SoaEntity
    {
        /// <summary>
        /// Whether anything consumes the agent's APIs or the agent consumes any.
        /// </summary>
        public virtual bool HasDependencies()
        {
            return false;
        }

        /// <summary>
        /// The service domain of a deployment; null on the other levels.
        /// </summary>
        public ServiceDomainEntity ServiceDomain { get; set; }

        /// <summary>
        /// The APIs the agent provides, on its own level.
        /// </summary>
        public virtual List<ServiceEntity> Services => new List<ServiceEntity>();
    }
}
