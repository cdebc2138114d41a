namespace SoaGui
{
    public partial class FormRoot
    {
        /// <summary>
        /// Closing a modal window does not validate its controls in .NET Windows Forms (FormCommand
        /// closes with an empty version field); Mono validates every control and cancels the close,
        /// so for a modal window the cancel is lifted before the FormClosing handlers run.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (Modal)
                e.Cancel = false;
            base.OnFormClosing(e);
        }
    }
}
