namespace Reconciler
{
  /// <summary>
  /// Identifies each step in the discovery/reconciliation pipeline.
  /// </summary>
  public enum PipeLineStep
  {
    GetInfo,
    Compress,
    GetZipped,
    ConnectAndEnumerate,
    LoadEndpoints,
    LoadPoliciesAndFinalize,
    Cancelled,
    Completed,
    /// <summary>
    /// Declared last, Initialize is 8; GetInfo, being 0, is the default.
    /// </summary>
    Initialize,
  }
}
