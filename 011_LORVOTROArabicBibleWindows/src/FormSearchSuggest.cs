/*
 * A borderless popup that shows search suggestions in a list box exposed through ItemsList, with a
 * count line above a Close link. The Close link hides the popup instead of closing it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LORVOTRO.ArabicBible.Windows
{
    public class FormSearchSuggest : Form
    {
        private IContainer components;

        public FormSearchSuggest()
        {
            InitializeComponent();
        }

        public ListBox ItemsList
        {
            get
            {
                return lstSearchItems;
            }
        }

        /// <summary>
        /// Write-only setter that appends a fixed suffix to the value, so "5" displays as "5 items
        /// found".
        /// </summary>
        public string Count
        {
            set
            {
                lblCount.Text = value + " items found";
            }
        }


        /// <summary>
        /// Hides the form rather than closing it, so the form is not disposed and the same instance
        /// keeps its list.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlClose = new System.Windows.Forms.Panel();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lstSearchItems = new System.Windows.Forms.ListBox();
            this.lblCount = new System.Windows.Forms.Label();
            this.pnlClose.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClose
            // 
            this.pnlClose.Controls.Add(this.lblCount);
            this.pnlClose.Controls.Add(this.linkLabel1);
            this.pnlClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlClose.Location = new System.Drawing.Point(0, 143);
            this.pnlClose.Name = "pnlClose";
            this.pnlClose.Size = new System.Drawing.Size(169, 37);
            this.pnlClose.TabIndex = 0;
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.Chocolate;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.linkLabel1.Location = new System.Drawing.Point(0, 17);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(169, 15);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Close";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // lstSearchItems
            // 
            this.lstSearchItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lstSearchItems.FormattingEnabled = true;
            this.lstSearchItems.Location = new System.Drawing.Point(4, -1);
            this.lstSearchItems.Margin = new System.Windows.Forms.Padding(0);
            this.lstSearchItems.Name = "lstSearchItems";
            this.lstSearchItems.Size = new System.Drawing.Size(160, 143);
            this.lstSearchItems.TabIndex = 1;
            // 
            // lblCount
            // 
            this.lblCount.Location = new System.Drawing.Point(1, 0);
            this.lblCount.Name = "lblCount";
            this.lblCount.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblCount.Size = new System.Drawing.Size(166, 15);
            this.lblCount.TabIndex = 1;
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // FormSearchSuggest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(236)))), ((int)(((byte)(178)))));
            this.ClientSize = new System.Drawing.Size(169, 180);
            this.ControlBox = false;
            this.Controls.Add(this.lstSearchItems);
            this.Controls.Add(this.pnlClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSearchSuggest";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Text = "FormSearchSuggest";
            this.pnlClose.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private Panel pnlClose;
        private LinkLabel linkLabel1;
        private ListBox lstSearchItems;
        private Label lblCount;
    }
}
