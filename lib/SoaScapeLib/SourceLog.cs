namespace SoaScapeLib
{
    /// <summary>
    /// Where the evidence of a runtime consume comes from when it is not a policy: only custom
    /// actions (tools that generate links) are known.
    /// </summary>
    public enum SourceLog
    {
        CUSTOM_ACTION,
    }
}
