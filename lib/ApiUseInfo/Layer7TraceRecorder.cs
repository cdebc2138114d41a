using SoaScapeLib;

namespace ApiUseInfo
{
    /// <summary>
    /// The policy trace of a registry load (Ctrl held): one line per endpoint with its registry
    /// data, the source addresses it admits and, per policy variable used in its routes, a mark.
    /// </summary>
    public class Layer7TraceRecorder
    {
        private const char c_sep = ';';

        /// <summary>
        /// Names of the ${...} variables met in the routes so far.
        /// </summary>
        public List<string> PolicyVariables { get; } = new List<string>();

        /// <summary>
        /// The line of the endpoint recorded last.
        /// </summary>
        public string TraceInfo { get; private set; }

        public static string GetLayer7PolicyTraceHeader(List<string> policyVariables = null)
        {
            List<string> columns = new List<string> { "Service Domain", "Intermediary", "Endpoint Name", "ID", "Policy Mgr Path", "Enabled", "SOAP",
                "Version", "PolicyVersion", "Protected Endpoint", "Resolution Path", "SOURCEIP" };
            if (policyVariables != null)
                columns.AddRange(policyVariables);
            return string.Join(c_sep.ToString(), columns);
        }

        public void Record(EndpointRegistry ep, EndpointAccessInfo info)
        {
            List<string> used = new List<string>();
            foreach (string route in info.Routes)
            {
                int at = 0;
                while ((at = route.IndexOf("${", at, StringComparison.Ordinal)) >= 0)
                {
                    int end = route.IndexOf('}', at);
                    if (end < 0) break;
                    string name = route.Substring(at + 2, end - at - 2);
                    used.Add(name);
                    if (!PolicyVariables.Contains(name)) PolicyVariables.Add(name);
                    at = end;
                }
            }
            List<string> values = new List<string> { ep.ServiceDomain?.Name, ep.Intermediary?.Name, ep.IntermediaryGivenName, ep.IntermediaryGivenId,
                ep.PolicyManagerPath, ep.Enabled, ep.IsSoap ? "true" : "false", ep.Version, ep.PolicyVersion, ep.ProtectedEndpoint, ep.ResolutionPath,
                string.Join(" ", info.Restrictions.FindAll(r => r.Kind == RestrictionType.ipaddr || r.Kind == RestrictionType.iprange).ConvertAll(r => r.Value)) };
            values.AddRange(PolicyVariables.ConvertAll(v => used.Contains(v) ? "x" : ""));
            TraceInfo = string.Join(c_sep.ToString(), values);
        }
    }
}
