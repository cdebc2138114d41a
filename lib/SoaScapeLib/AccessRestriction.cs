/*
 * Maps ten RestrictionType values to upper-case display names in one static dictionary, which is
 * built once before the class is first used and is shared by every caller.
 */
using ApiUseInfo;

namespace SoaScapeLib
{
    /// <summary>
    /// Display names of the restriction kinds.
    /// </summary>
    public static class AccessRestriction
    {
        /// <summary>
        /// Indexing with a RestrictionType that is not listed here throws KeyNotFoundException. The
        /// property is get-only, but the entries of the dictionary can still be changed.
        /// </summary>
        public static Dictionary<RestrictionType, string> RestrictionNames { get; } = new Dictionary<RestrictionType, string>
        {
            { RestrictionType.apikey, "API KEYS" },
            { RestrictionType.authorization, "AUTHORIZATIONS" },
            { RestrictionType.basic, "BASIC AUTHENTICATION" },
            { RestrictionType.Certificate, "CERTIFICATES" },
            { RestrictionType.governance, "GOVERNANCE" },
            { RestrictionType.ipaddr, "IP ADDRESSES" },
            { RestrictionType.iprange, "IP RANGES" },
            { RestrictionType.oauthv2, "OAUTH 2" },
            { RestrictionType.Route, "ROUTES" },
            { RestrictionType.token, "TOKENS" },
        };
    }
}
