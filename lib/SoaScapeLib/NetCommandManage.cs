namespace SoaScapeLib
{
    /// <summary>
    /// A command for SoaScape Web's control/Manage, sent as Base64 JSON; Lists holds e.g.
    /// "gateways" with the gateway directory names.
    /// </summary>
    public class NetCommandManage
    {
        public ApiCommandManage Command { get; set; }
        public Dictionary<string, List<string>> Lists { get; set; }
    }
}
