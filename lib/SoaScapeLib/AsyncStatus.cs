namespace SoaScapeLib
{
    /// <summary>
    /// Outcome of one NetUtil request: the response text on success, otherwise the HTTP status or
    /// the error message (callers log it with OutputLog.LOG_NET_STATUS).
    /// </summary>
    public class AsyncStatus
    {
        public string Response { get; set; }
    }
}
