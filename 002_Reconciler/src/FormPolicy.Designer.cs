namespace Reconciler
{
    partial class FormPolicy
    {
        private void InitializeComponent() { throw new NotImplementedException("gap"); }
    }
}
