using System.Drawing;
using System.Windows.Forms;

namespace LORVOTRO.ArabicBible.Windows
{
    /// <summary>
    /// Shown inside the main window while the data loads; each load message replaces the last.
    /// </summary>
    public class FormSplash : Form
    {
        private Label lblStatus;

        public FormSplash()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the message at once, since the loading that follows holds the UI thread.
        /// </summary>
        public void ShowStatus(string message)
        {
            lblStatus.Text = message;
            Refresh();
        }

        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 11F);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormSplash
            // 
            this.BackColor = System.Drawing.Color.FromArgb(231, 236, 178);
            this.ClientSize = new System.Drawing.Size(360, 120);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSplash";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }
}
