namespace ApiUseInfo
{
    /// <summary>
    /// What kinds of restriction make up a policy's whitelist.
    /// </summary>
    [Flags]
    public enum WhitelistFlag
    {
        None = 0,
        IpAddress = 1,
        IpRange = 2,
        Certificate = 4,
        ApiKey = 8,
        Token = 16,
        Basic = 32,
        OAuth = 64,
        Route = 128,
    }
}
