using System.Xml;

namespace ApiUseInfo
{
    /// <summary>
    /// An endpoint's access policy read from its policybase64.xml:
    /// &lt;policy&gt;&lt;restriction type="ipaddr|iprange|Certificate|apikey|..."&gt;value&lt;/restriction&gt;...
    /// &lt;route&gt;http(s) url of the protected endpoint&lt;/route&gt;...&lt;/policy&gt;.
    /// One HTTP route is the inferred protected endpoint; several are multiple HTTP routings.
    /// </summary>
    public class EndpointAccessInfo
    {
        public List<(RestrictionType Kind, string Value)> Restrictions { get; } = new List<(RestrictionType Kind, string Value)>();
        public List<string> Routes { get; } = new List<string>();
        public List<string> OtherRoutes { get; } = new List<string>();
        public List<string> Warnings { get; } = new List<string>();

        public bool HasRestrictions => Restrictions.Count > 0;

        /// <summary>
        /// The single HTTP route (without one, the single other route); empty without a route,
        /// null with several HTTP routes.
        /// </summary>
        public string InferredProtectedEndpoint => Routes.Count > 1 ? null : Routes.Count == 1 ? Routes[0] : OtherRoutes.Count == 1 ? OtherRoutes[0] : "";

        /// <summary>
        /// The routes when there are several, otherwise empty.
        /// </summary>
        public List<string> MultipleHttpRoutings => Routes.Count > 1 ? Routes.ToList() : new List<string>();

        public static EndpointAccessInfo FromPolicy(string policyXml)
        {
            XmlDocument xml = new XmlDocument();
            xml.LoadXml(policyXml);
            EndpointAccessInfo info = new EndpointAccessInfo();
            foreach (XmlElement e in xml.DocumentElement.SelectNodes("restriction"))
            {
                string type = e.GetAttribute("type");
                if (Enum.TryParse(type, out RestrictionType kind) && !int.TryParse(type, out _))
                    info.Restrictions.Add((kind, e.InnerText.Trim()));
                else
                    info.Warnings.Add("unknown restriction type '" + type + "'");
            }
            foreach (XmlElement e in xml.DocumentElement.SelectNodes("route"))
            {
                string route = e.InnerText.Trim();
                if (!route.StartsWith("http://", StringComparison.OrdinalIgnoreCase) && !route.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    info.OtherRoutes.Add(route);
                    info.Warnings.Add("non-HTTP routing '" + route + "'");
                }
                else if (!info.Routes.Contains(route, StringComparer.OrdinalIgnoreCase))
                    info.Routes.Add(route);
            }
            return info;
        }

        /// <summary>
        /// The restrictions as one rule, e.g. "ipaddr(10.1.1.10) OR Certificate(CN=a)".
        /// </summary>
        public string RuleDef()
        {
            return HasRestrictions ? string.Join(" OR ", Restrictions.ConvertAll(r => r.Kind + "(" + r.Value + ")")) : "(no restrictions)";
        }

        public string Verbose()
        {
            return RuleDef() + "; routing: " + (Routes.Count == 0 ? "(none)" : string.Join(", ", Routes));
        }
    }
}
