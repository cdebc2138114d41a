namespace SoaScapeLib
{
    /// <summary>
    /// SoaScape Web's answer to a command such as CREATE: success and the server's messages.
    /// </summary>
    public class ServerSideInfo
    {
        public bool Status { get; set; }
        public List<string> Response { get; set; } = new List<string>();
    }
}
