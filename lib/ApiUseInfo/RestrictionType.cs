namespace ApiUseInfo
{
    /// <summary>
    /// Kinds of access restriction in a policy (the "type" of a policybase64.xml restriction) and
    /// of policy keys.
    /// </summary>
    public enum RestrictionType
    {
        apikey,
        authorization,
        basic,
        Certificate,
        combo_certificate = Certificate,
        governance,
        ipaddr,
        iprange,
        IpRange = iprange,
        oauthv2,
        Route,
        token,
    }
}
