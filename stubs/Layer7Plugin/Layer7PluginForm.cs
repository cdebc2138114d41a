// Stand-in for the Layer7 plug-in's window (the real plug-in is outside code that cannot be had).
using System.Windows.Forms;

namespace Layer7Plugin
{
    public class Layer7PluginForm : Form
    {
        public Layer7PluginForm()
        {
            Text = "Layer7 plug-in (stand-in)";
            Controls.Add(new Label { Text = "Layer7 plug-in stand-in", Dock = DockStyle.Fill });
        }
    }
}
