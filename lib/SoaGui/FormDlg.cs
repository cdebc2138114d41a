/*
 * Builds a message dialog entirely in code: the constructor creates the controls, fills the
 * heading, body and footer, then shows only the buttons the style asks for. Each button carries
 * its own DialogResult, so pressing one in a modal display sets that result and closes the form
 * without a click handler.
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
    /// A dialog with a heading, a scrollable text, a footer and the buttons of its style; the
    /// result is the button pressed (OK, Yes, No or Cancel).
    /// </summary>
    public partial class FormDlg : Form
    {
        private Label labelCaption;
        private TextBox textBody;
        private Label labelFooter;
        private FlowLayoutPanel panelButtons;
        private Button buttonOk;
        private Button buttonYes;
        private Button buttonNo;
        private Button buttonCancel;

        public FormDlg(string caption, object text, string footer, Style style = Style.stYesNoCancel)
        {
            InitializeComponent();
            Text = caption;
            labelCaption.Text = caption;
            // A string is not an IEnumerable<string>, so it takes the ToString branch; a list such
            // as {"a", "b"} becomes two lines, and null becomes empty.
            textBody.Text = text is IEnumerable<string> lines ? string.Join(Environment.NewLine, lines) : text?.ToString() ?? "";
            textBody.Select(0, 0);
            labelFooter.Text = footer;
            labelFooter.Visible = !string.IsNullOrWhiteSpace(footer);
            bool yesNo = style == Style.YES_NO || style == Style.YesNo || style == Style.stYesNoCancel;
            buttonOk.Visible = !yesNo;
            buttonYes.Visible = yesNo;
            buttonNo.Visible = yesNo;
            buttonCancel.Visible = style == Style.stYesNoCancel;
            AcceptButton = yesNo ? buttonYes : buttonOk;
            // Escape gives Cancel for stYesNoCancel, No for the two Yes/No styles, and OK for Info
            // and Ok.
            CancelButton = style == Style.stYesNoCancel ? buttonCancel : yesNo ? buttonNo : buttonOk;
            Icon = FsB.GetIcon();
        }

        /// <summary>
        /// Info and Ok show an OK button; YES_NO and YesNo show Yes and No; stYesNoCancel adds Cancel.
        /// </summary>
        public enum Style
        {
            Info,
            Ok,
            YES_NO,
            YesNo,
            stYesNoCancel,
        }

        /// <summary>
        /// The fill text box is added first so it takes the space the docked caption, footer and
        /// button row leave; the right-to-left row puts Cancel at the right.
        /// </summary>
        private void InitializeComponent()
        {
            labelCaption = new Label { Dock = DockStyle.Top, Height = 40, Padding = new Padding(8), Font = new Font(Font, FontStyle.Bold) };
            textBody = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, BackColor = SystemColors.Window };
            labelFooter = new Label { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(8) };
            panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 40, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            buttonCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            buttonNo = new Button { Text = "No", DialogResult = DialogResult.No };
            buttonYes = new Button { Text = "Yes", DialogResult = DialogResult.Yes };
            buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            panelButtons.Controls.AddRange(new Control[] { buttonCancel, buttonNo, buttonYes, buttonOk });
            SuspendLayout();
            Controls.Add(textBody);
            Controls.Add(labelCaption);
            Controls.Add(labelFooter);
            Controls.Add(panelButtons);
            ClientSize = new Size(640, 420);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
