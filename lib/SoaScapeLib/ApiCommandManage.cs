namespace SoaScapeLib
{
    /// <summary>
    /// Commands of SoaScape Web's control/Manage (sent as numbers in the JSON).
    /// </summary>
    public enum ApiCommandManage
    {
        CHECK_PASSWORD,
        CREATE,
        INFO,
    }
}
