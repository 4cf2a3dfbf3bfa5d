using System.Drawing;

namespace LORVOTRO.ArabicBible.Windows 
{
    partial class FormUpdates
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpdates));
            this.cmdCancel = new System.Windows.Forms.Button();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.cmdCheckForUpdates = new System.Windows.Forms.Button();
            this.lstAvailableUpdates = new System.Windows.Forms.CheckedListBox();
            this.cmdGetUpdates = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Enabled = false;
            this.cmdCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.cmdCancel.Location = new System.Drawing.Point(272, 167);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(120, 23);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.UseVisualStyleBackColor = true;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // txtStatus
            // 
            this.txtStatus.BackColor = System.Drawing.SystemColors.Window;
            this.txtStatus.Location = new System.Drawing.Point(165, 15);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtStatus.Size = new System.Drawing.Size(528, 146);
            this.txtStatus.TabIndex = 9;
            // 
            // cmdCheckForUpdates
            // 
            this.cmdCheckForUpdates.Location = new System.Drawing.Point(12, 13);
            this.cmdCheckForUpdates.Name = "cmdCheckForUpdates";
            this.cmdCheckForUpdates.Size = new System.Drawing.Size(147, 23);
            this.cmdCheckForUpdates.TabIndex = 11;
            this.cmdCheckForUpdates.Text = "Check For Updates";
            this.cmdCheckForUpdates.UseVisualStyleBackColor = true;
            this.cmdCheckForUpdates.Click += new System.EventHandler(this.cmdCheckForUpdates_Click);
            // 
            // lstAvailableUpdates
            // 
            this.lstAvailableUpdates.CheckOnClick = true;
            this.lstAvailableUpdates.FormattingEnabled = true;
            this.lstAvailableUpdates.Location = new System.Drawing.Point(13, 40);
            this.lstAvailableUpdates.Name = "lstAvailableUpdates";
            this.lstAvailableUpdates.Size = new System.Drawing.Size(146, 94);
            this.lstAvailableUpdates.TabIndex = 12;
            // 
            // cmdGetUpdates
            // 
            this.cmdGetUpdates.Enabled = false;
            this.cmdGetUpdates.Location = new System.Drawing.Point(13, 138);
            this.cmdGetUpdates.Name = "cmdGetUpdates";
            this.cmdGetUpdates.Size = new System.Drawing.Size(146, 23);
            this.cmdGetUpdates.TabIndex = 13;
            this.cmdGetUpdates.Text = "Get Updates Listed Above";
            this.cmdGetUpdates.UseVisualStyleBackColor = true;
            this.cmdGetUpdates.Click += new System.EventHandler(this.cmdGetUpdates_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(12, 167);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(147, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.ForeColor = System.Drawing.Color.Black;
            this.cmdClose.Location = new System.Drawing.Point(463, 167);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(120, 23);
            this.cmdClose.TabIndex = 15;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // FormUpdates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 198);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.cmdGetUpdates);
            this.Controls.Add(this.lstAvailableUpdates);
            this.Controls.Add(this.cmdCheckForUpdates);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpdates";
            this.Text = "Downloads - تنزيل";
            this.Load += new System.EventHandler(this.FormUpdates_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button cmdCancel;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Button cmdCheckForUpdates;
        private System.Windows.Forms.CheckedListBox lstAvailableUpdates;
        private System.Windows.Forms.Button cmdGetUpdates;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button cmdClose;

    }
}
