namespace SoaScapeLib
{
    /// <summary>
    /// Why a runtime consume (LinkEntity) exists; a link may have several sources at once.
    /// USER_DEFINED must stay 1: FormConnServices tests the masked value against 1.
    /// </summary>
    [Flags]
    public enum SourcePolicy
    {
        None = 0,
        USER_DEFINED = 1,
        WhiteList = 2,
        ApiGateway_AssertAccessOK = 4,
        CUSTOM = 8,
    }
}
