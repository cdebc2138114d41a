namespace ApiUseInfo
{
    /// <summary>
    /// One step of matching an application against a policy's restrictions.
    /// </summary>
    public enum MatchingCode
    {
        Unrestricted,
        AddressMatch,
        RangeMatch,
        CertificateMatch,
        KeyMatch,
        Ignored,
        NoMatch,
    }
}
