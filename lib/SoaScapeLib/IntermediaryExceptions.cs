namespace SoaScapeLib
{
    /// <summary>
    /// A gateway's routing exceptions during one registry load: its registry endpoints, the
    /// user-defined choices among several HTTP routings (kept in the gateway's definition), and
    /// the protected endpoints inferred from the policies.
    /// </summary>
    public class IntermediaryExceptions
    {
        private readonly IntermediaryEntity m_gateway;
        private readonly Dictionary<string, string> m_inferred = new Dictionary<string, string>();
        private readonly List<string> m_multipleRoutings = new List<string>();

        public IntermediaryExceptions(IntermediaryEntity gateway, List<EndpointRegistry> endpoints)
        {
            m_gateway = gateway;
            Endpoints = endpoints;
        }

        public List<EndpointRegistry> Endpoints { get; }

        public void PrepareForPolicies()
        {
            m_inferred.Clear();
            m_multipleRoutings.Clear();
        }

        public bool TryGetUserRouting(EndpointRegistry ep, out string url)
        {
            Tuple<string, string, string, string, string> routing = m_gateway.GetUserRoutingTuples().Find(t => t.Item2.Equals(ep.IntermediaryGivenId));
            url = routing?.Item4;
            return routing != null;
        }

        /// <summary>
        /// An endpoint with several HTTP routings is resolved by the user's stored choice when
        /// that is still one of them; it then becomes the protected endpoint.
        /// </summary>
        public bool VerifyMultipleRoutings(EndpointRegistry ep, List<string> routings, out bool saveNeeded)
        {
            saveNeeded = false;
            m_multipleRoutings.Add(ep.IntermediaryGivenId);
            if (!TryGetUserRouting(ep, out string url) || routings.Find(r => r.Equals(url, StringComparison.OrdinalIgnoreCase)) == null)
                return false;
            if (!url.Equals(ep.ProtectedEndpoint, StringComparison.OrdinalIgnoreCase))
                ep.SetProtectedEndpoint(url);
            return true;
        }

        public void SetAddPolicyInferredRouting(EndpointRegistry ep, string inferredProtectedEndpoint)
        {
            m_inferred[ep.IntermediaryGivenId] = inferredProtectedEndpoint;
        }

        /// <summary>
        /// After all policies of the gateway: user-defined routings of endpoints whose policy now
        /// has a single routing are dropped (a database change); warnings name them.
        /// </summary>
        public void ProcessPolicyInferred(out bool saveNeeded, out string warnings)
        {
            List<string> stale = Endpoints.FindAll(e => e.Tag is EndpointPolicy && !m_multipleRoutings.Contains(e.IntermediaryGivenId)
                                                        && TryGetUserRouting(e, out string url)).ConvertAll(e => e.IntermediaryGivenId);
            saveNeeded = stale.Count > 0;
            warnings = "";
            if (!saveNeeded)
                return;
            m_gateway.RemoveUserDefinedRoutings(stale);
            warnings = "user-defined HTTP routings dropped (the policy has a single routing now): " + string.Join(", ", stale)
                + (m_inferred.Count > 0 ? "; protected endpoints inferred from policies: " + m_inferred.Count : "");
        }
    }
}
