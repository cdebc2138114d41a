/*
 * Builds the about box in code, taking the product name from the application and the version from
 * Housekeeping.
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
    /// The about box: product name and version.
    /// </summary>
    public partial class FormInfo : Form
    {
        private Label labelProduct;
        private Label labelVersion;
        private Button buttonOk;

        public FormInfo()
        {
            InitializeComponent();
            Text = "About " + Application.ProductName;
            labelProduct.Text = Application.ProductName;
            labelVersion.Text = "Version " + Housekeeping.CurrentProductVersion();
            Icon = FsB.GetIcon();
        }

        /// <summary>
        /// OK is both accept and cancel button, so Enter and Escape both close the box with
        /// DialogResult.OK.
        /// </summary>
        private void InitializeComponent()
        {
            labelProduct = new Label { Location = new Point(20, 20), Size = new Size(300, 30), Font = new Font(Font.FontFamily, 14F, FontStyle.Bold) };
            labelVersion = new Label { Location = new Point(20, 56), Size = new Size(300, 24) };
            buttonOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(245, 92) };
            SuspendLayout();
            Controls.AddRange(new Control[] { labelProduct, labelVersion, buttonOk });
            ClientSize = new Size(340, 130);
            AcceptButton = buttonOk;
            CancelButton = buttonOk;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ResumeLayout(false);
        }
    }
}
