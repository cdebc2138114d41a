namespace Reconciler
{
    using SoaGui;

    partial class FormInfra
    {
        private SoaGui.ConnectorDisplayChoice m_apiOnlyConnChoice;

        private void InitializeComponent() { throw new NotImplementedException("gap"); }
    }
}
