/*
 * Modal one-line prompt: the constructor puts the given text on the label, and OK and Cancel, also
 * the accept and cancel buttons, close the dialog with their results, so Enter confirms and Escape
 * cancels. The caller reads TextInput after ShowDialog; setting it beforehand pre-fills the box.
 */
using System.Collections.Specialized;
using System.Data;
using System.Xml;
using System.Xml.Schema;
using System.Configuration;
using System.Security.Cryptography.X509Certificates;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Web.WebView2.WinForms;
using SDEF;
using SoaScapeLib;
using ApiUseInfo;
using Reconciler;

namespace SoaGui
{
    /// <summary>
    /// Asks for one line of text; TextInput holds it after OK.
    /// </summary>
    public partial class FormTextInput : Form
    {
        private Label labelPrompt;
        private TextBox textInput;
        private Button buttonOk;
        private Button buttonCancel;

        public FormTextInput(string p0)
        {
            InitializeComponent();
            labelPrompt.Text = p0;
            Icon = FsB.GetIcon();
        }

        public string TextInput
        {
            get => textInput.Text;
            set => textInput.Text = value;
        }

        private void InitializeComponent()
        {
            labelPrompt = new Label { Location = new Point(12, 12), Size = new Size(416, 36), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            textInput = new TextBox { Location = new Point(12, 52), Width = 416, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(272, 88), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(353, 88), Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            SuspendLayout();
            Controls.AddRange(new Control[] { labelPrompt, textInput, buttonOk, buttonCancel });
            ClientSize = new Size(440, 124);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Reconciler";
            ResumeLayout(false);
        }
    }
}
