/*
 * Holds one report for a pipeline step and stage. Step, stage and status are fixed by the
 * constructor, while the other fields can be set later.
 */
namespace Reconciler;

public class PipelineMessage
{
    public bool Status { get; private set; }
    public string Text { get; set; }
    public PipeLineStep Step { get; private set; }
    public PipeLineStage Stage { get; private set; }
    public bool NeedsAttention { get; set; }
    public int Count { get; set; }
    public string Error { get; set; }    // only for error handling

    /// <summary>
    /// Status defaults to true unless a caller passes false.
    /// </summary>
    public PipelineMessage(PipeLineStep step, PipeLineStage stage, bool status = true)
    {
        Step = step;
        Stage = stage;
        Status = status;
    }
}
