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
    /// A small window beside a form that shows hints (why an application may be the one meant);
    /// it does not take the focus from its owner (see FsB.DoHints).
    /// </summary>
    public partial class FormHints : Form
    {
        public FormHints()
        {
            InitializeComponent();
        }

        public string HintsText
        {
            get => textHints.Text;
            set
            {
                textHints.Text = value;
                textHints.Select(0, 0);
            }
        }

        /// <summary>
        /// Set before showing: whether the window takes the focus.
        /// </summary>
        public bool ActivateOnShow { get; set; }

        protected override bool ShowWithoutActivation => !ActivateOnShow;
    }
}
