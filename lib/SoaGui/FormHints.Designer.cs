namespace SoaGui
{
    partial class FormHints
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.textHints = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textHints
            // 
            this.textHints.BackColor = System.Drawing.SystemColors.Info;
            this.textHints.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textHints.Multiline = true;
            this.textHints.Name = "textHints";
            this.textHints.ReadOnly = true;
            this.textHints.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textHints.TabIndex = 0;
            // 
            // FormHints
            // 
            this.ClientSize = new System.Drawing.Size(450, 220);
            this.Controls.Add(this.textHints);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Name = "FormHints";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Hints";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox textHints;
    }
}
