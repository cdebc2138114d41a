namespace Reconciler
{
  /// <summary>
  /// Lifecycle states a pipeline step can be in.
  /// </summary>
  public enum PipeLineStage
  {
    /// <summary>
    /// Start is 0, so an unassigned stage defaults to Start.
    /// </summary>
    Start,
    Progress,
    End,
    Failed,
    AllEnded,

  }
}
