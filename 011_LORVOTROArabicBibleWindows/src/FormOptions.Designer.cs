namespace LORVOTRO.ArabicBible.Windows
{
    partial class FormOptions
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptions));
            this.chkRestoreSession = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabOptions = new System.Windows.Forms.TabControl();
            this.tabGeneralOptions = new System.Windows.Forms.TabPage();
            this.tabReadOptions = new System.Windows.Forms.TabPage();
            this.frpDefaultReadOptions = new System.Windows.Forms.GroupBox();
            this.chkHideCommentaries = new System.Windows.Forms.CheckBox();
            this.chkShowArabicOnly = new System.Windows.Forms.CheckBox();
            this.tabSearchOptions = new System.Windows.Forms.TabPage();
            this.grpSearchResultOptions = new System.Windows.Forms.GroupBox();
            this.chkSearchResultNoDiacritics = new System.Windows.Forms.CheckBox();
            this.tabUpdatesOptions = new System.Windows.Forms.TabPage();
            this.chkCheckForUpdatesOnStartup = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkCheckForAudioUpdates = new System.Windows.Forms.CheckBox();
            this.tabOptions.SuspendLayout();
            this.tabGeneralOptions.SuspendLayout();
            this.tabReadOptions.SuspendLayout();
            this.frpDefaultReadOptions.SuspendLayout();
            this.tabSearchOptions.SuspendLayout();
            this.grpSearchResultOptions.SuspendLayout();
            this.tabUpdatesOptions.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkRestoreSession
            // 
            this.chkRestoreSession.AutoSize = true;
            this.chkRestoreSession.Location = new System.Drawing.Point(6, 15);
            this.chkRestoreSession.Name = "chkRestoreSession";
            this.chkRestoreSession.Size = new System.Drawing.Size(194, 17);
            this.chkRestoreSession.TabIndex = 0;
            this.chkRestoreSession.Text = "Restore previous session on startup";
            this.chkRestoreSession.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(149, 167);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(242, 167);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tabOptions
            // 
            this.tabOptions.Controls.Add(this.tabGeneralOptions);
            this.tabOptions.Controls.Add(this.tabReadOptions);
            this.tabOptions.Controls.Add(this.tabSearchOptions);
            this.tabOptions.Controls.Add(this.tabUpdatesOptions);
            this.tabOptions.Location = new System.Drawing.Point(12, 12);
            this.tabOptions.Name = "tabOptions";
            this.tabOptions.SelectedIndex = 0;
            this.tabOptions.Size = new System.Drawing.Size(429, 146);
            this.tabOptions.TabIndex = 3;
            // 
            // tabGeneralOptions
            // 
            this.tabGeneralOptions.Controls.Add(this.chkRestoreSession);
            this.tabGeneralOptions.Location = new System.Drawing.Point(4, 22);
            this.tabGeneralOptions.Name = "tabGeneralOptions";
            this.tabGeneralOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabGeneralOptions.Size = new System.Drawing.Size(421, 120);
            this.tabGeneralOptions.TabIndex = 0;
            this.tabGeneralOptions.Text = "General";
            this.tabGeneralOptions.UseVisualStyleBackColor = true;
            // 
            // tabReadOptions
            // 
            this.tabReadOptions.Controls.Add(this.frpDefaultReadOptions);
            this.tabReadOptions.Location = new System.Drawing.Point(4, 22);
            this.tabReadOptions.Name = "tabReadOptions";
            this.tabReadOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabReadOptions.Size = new System.Drawing.Size(421, 120);
            this.tabReadOptions.TabIndex = 1;
            this.tabReadOptions.Text = "Read";
            this.tabReadOptions.UseVisualStyleBackColor = true;
            // 
            // frpDefaultReadOptions
            // 
            this.frpDefaultReadOptions.Controls.Add(this.chkHideCommentaries);
            this.frpDefaultReadOptions.Controls.Add(this.chkShowArabicOnly);
            this.frpDefaultReadOptions.Location = new System.Drawing.Point(6, 6);
            this.frpDefaultReadOptions.Name = "frpDefaultReadOptions";
            this.frpDefaultReadOptions.Size = new System.Drawing.Size(355, 77);
            this.frpDefaultReadOptions.TabIndex = 0;
            this.frpDefaultReadOptions.TabStop = false;
            this.frpDefaultReadOptions.Text = "Default Reading Options (When Opening New Read Window)";
            // 
            // chkHideCommentaries
            // 
            this.chkHideCommentaries.AutoSize = true;
            this.chkHideCommentaries.Location = new System.Drawing.Point(7, 44);
            this.chkHideCommentaries.Name = "chkHideCommentaries";
            this.chkHideCommentaries.Size = new System.Drawing.Size(137, 17);
            this.chkHideCommentaries.TabIndex = 1;
            this.chkHideCommentaries.Text = "Hide Commentary Links";
            this.chkHideCommentaries.UseVisualStyleBackColor = true;
            // 
            // chkShowArabicOnly
            // 
            this.chkShowArabicOnly.AutoSize = true;
            this.chkShowArabicOnly.Location = new System.Drawing.Point(7, 20);
            this.chkShowArabicOnly.Name = "chkShowArabicOnly";
            this.chkShowArabicOnly.Size = new System.Drawing.Size(110, 17);
            this.chkShowArabicOnly.TabIndex = 0;
            this.chkShowArabicOnly.Text = "Show Arabic Only";
            this.chkShowArabicOnly.UseVisualStyleBackColor = true;
            // 
            // tabSearchOptions
            // 
            this.tabSearchOptions.Controls.Add(this.grpSearchResultOptions);
            this.tabSearchOptions.Location = new System.Drawing.Point(4, 22);
            this.tabSearchOptions.Name = "tabSearchOptions";
            this.tabSearchOptions.Padding = new System.Windows.Forms.Padding(3);
            this.tabSearchOptions.Size = new System.Drawing.Size(421, 120);
            this.tabSearchOptions.TabIndex = 2;
            this.tabSearchOptions.Text = "Search";
            this.tabSearchOptions.UseVisualStyleBackColor = true;
            // 
            // grpSearchResultOptions
            // 
            this.grpSearchResultOptions.Controls.Add(this.chkSearchResultNoDiacritics);
            this.grpSearchResultOptions.Location = new System.Drawing.Point(6, 6);
            this.grpSearchResultOptions.Name = "grpSearchResultOptions";
            this.grpSearchResultOptions.Size = new System.Drawing.Size(403, 73);
            this.grpSearchResultOptions.TabIndex = 0;
            this.grpSearchResultOptions.TabStop = false;
            this.grpSearchResultOptions.Text = "Search Result";
            // 
            // chkSearchResultNoDiacritics
            // 
            this.chkSearchResultNoDiacritics.AutoSize = true;
            this.chkSearchResultNoDiacritics.Location = new System.Drawing.Point(7, 20);
            this.chkSearchResultNoDiacritics.Name = "chkSearchResultNoDiacritics";
            this.chkSearchResultNoDiacritics.Size = new System.Drawing.Size(242, 17);
            this.chkSearchResultNoDiacritics.TabIndex = 0;
            this.chkSearchResultNoDiacritics.Text = "Show Arabic Text Without Diacritics (Tashkil).";
            this.chkSearchResultNoDiacritics.UseVisualStyleBackColor = true;
            // 
            // tabUpdatesOptions
            // 
            this.tabUpdatesOptions.Controls.Add(this.groupBox1);
            this.tabUpdatesOptions.Controls.Add(this.chkCheckForUpdatesOnStartup);
            this.tabUpdatesOptions.Location = new System.Drawing.Point(4, 22);
            this.tabUpdatesOptions.Name = "tabUpdatesOptions";
            this.tabUpdatesOptions.Size = new System.Drawing.Size(421, 120);
            this.tabUpdatesOptions.TabIndex = 3;
            this.tabUpdatesOptions.Text = "Updates";
            this.tabUpdatesOptions.UseVisualStyleBackColor = true;
            // 
            // chkCheckForUpdatesOnStartup
            // 
            this.chkCheckForUpdatesOnStartup.AutoSize = true;
            this.chkCheckForUpdatesOnStartup.Checked = true;
            this.chkCheckForUpdatesOnStartup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCheckForUpdatesOnStartup.Location = new System.Drawing.Point(3, 12);
            this.chkCheckForUpdatesOnStartup.Name = "chkCheckForUpdatesOnStartup";
            this.chkCheckForUpdatesOnStartup.Size = new System.Drawing.Size(239, 17);
            this.chkCheckForUpdatesOnStartup.TabIndex = 0;
            this.chkCheckForUpdatesOnStartup.Text = "Check for updates on when application starts";
            this.chkCheckForUpdatesOnStartup.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkCheckForAudioUpdates);
            this.groupBox1.Location = new System.Drawing.Point(4, 50);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(238, 57);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Audio";
            // 
            // chkCheckForAudioUpdates
            // 
            this.chkCheckForAudioUpdates.AutoSize = true;
            this.chkCheckForAudioUpdates.Location = new System.Drawing.Point(7, 20);
            this.chkCheckForAudioUpdates.Name = "chkCheckForAudioUpdates";
            this.chkCheckForAudioUpdates.Size = new System.Drawing.Size(143, 17);
            this.chkCheckForAudioUpdates.TabIndex = 0;
            this.chkCheckForAudioUpdates.Text = "Check for Audio updates";
            this.chkCheckForAudioUpdates.UseVisualStyleBackColor = true;
            // 
            // FormOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 202);
            this.Controls.Add(this.tabOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormOptions";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Options - خيارات";
            this.Load += new System.EventHandler(this.FormOptions_Load);
            this.tabOptions.ResumeLayout(false);
            this.tabGeneralOptions.ResumeLayout(false);
            this.tabGeneralOptions.PerformLayout();
            this.tabReadOptions.ResumeLayout(false);
            this.frpDefaultReadOptions.ResumeLayout(false);
            this.frpDefaultReadOptions.PerformLayout();
            this.tabSearchOptions.ResumeLayout(false);
            this.grpSearchResultOptions.ResumeLayout(false);
            this.grpSearchResultOptions.PerformLayout();
            this.tabUpdatesOptions.ResumeLayout(false);
            this.tabUpdatesOptions.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.CheckBox chkRestoreSession;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tabOptions;
        private System.Windows.Forms.TabPage tabGeneralOptions;
        private System.Windows.Forms.TabPage tabReadOptions;
        private System.Windows.Forms.TabPage tabSearchOptions;
        private System.Windows.Forms.GroupBox frpDefaultReadOptions;
        private System.Windows.Forms.CheckBox chkHideCommentaries;
        private System.Windows.Forms.CheckBox chkShowArabicOnly;
        private System.Windows.Forms.GroupBox grpSearchResultOptions;
        private System.Windows.Forms.CheckBox chkSearchResultNoDiacritics;
        private System.Windows.Forms.TabPage tabUpdatesOptions;
        private System.Windows.Forms.CheckBox chkCheckForUpdatesOnStartup;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkCheckForAudioUpdates;
    }
}
