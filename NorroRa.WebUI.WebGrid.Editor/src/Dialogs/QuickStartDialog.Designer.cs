#pragma warning disable 1591

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    partial class QuickStart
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickStart));
            this._navigationPanel = new System.Windows.Forms.Panel();
            this._description = new System.Windows.Forms.Label();
            this._sep3 = new System.Windows.Forms.PictureBox();
            this._sep2 = new System.Windows.Forms.PictureBox();
            this._sep1 = new System.Windows.Forms.PictureBox();
            this._linkPerformanceTuning = new System.Windows.Forms.LinkLabel();
            this._linkCaching = new System.Windows.Forms.LinkLabel();
            this._linkCustomEditors = new System.Windows.Forms.LinkLabel();
            this._linkTextSettings = new System.Windows.Forms.LinkLabel();
            this._linkStyles = new System.Windows.Forms.LinkLabel();
            this._linkUserInterface = new System.Windows.Forms.LinkLabel();
            this._linkPopularSettings = new System.Windows.Forms.LinkLabel();
            this._linkDataSource = new System.Windows.Forms.LinkLabel();
            this._contentPanel = new System.Windows.Forms.Panel();
            this._sep0 = new System.Windows.Forms.Label();
            this._navigationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sep3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sep2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._sep1)).BeginInit();
            this.SuspendLayout();
            // 
            // _navigationPanel
            // 
            this._navigationPanel.BackColor = System.Drawing.Color.Transparent;
            this._navigationPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_navigationPanel.BackgroundImage")));
            this._navigationPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this._navigationPanel.Controls.Add(this._description);
            this._navigationPanel.Controls.Add(this._sep3);
            this._navigationPanel.Controls.Add(this._sep2);
            this._navigationPanel.Controls.Add(this._sep1);
            this._navigationPanel.Controls.Add(this._linkPerformanceTuning);
            this._navigationPanel.Controls.Add(this._linkCaching);
            this._navigationPanel.Controls.Add(this._linkCustomEditors);
            this._navigationPanel.Controls.Add(this._linkTextSettings);
            this._navigationPanel.Controls.Add(this._linkStyles);
            this._navigationPanel.Controls.Add(this._linkUserInterface);
            this._navigationPanel.Controls.Add(this._linkPopularSettings);
            this._navigationPanel.Controls.Add(this._linkDataSource);
            this._navigationPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this._navigationPanel.Location = new System.Drawing.Point(0, 0);
            this._navigationPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this._navigationPanel.Name = "_navigationPanel";
            this._navigationPanel.Size = new System.Drawing.Size(191, 407);
            this._navigationPanel.TabIndex = 1;
            // 
            // _description
            // 
            this._description.Location = new System.Drawing.Point(26, 280);
            this._description.Name = "_description";
            this._description.Size = new System.Drawing.Size(144, 89);
            this._description.TabIndex = 4;
            this._description.Text = "Provides settings to configure data source control used by WebGrid to display dat" +
                "a.";
            this._description.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _sep3
            // 
            this._sep3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_sep3.BackgroundImage")));
            this._sep3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._sep3.Location = new System.Drawing.Point(17, 253);
            this._sep3.Name = "_sep3";
            this._sep3.Size = new System.Drawing.Size(168, 10);
            this._sep3.TabIndex = 3;
            this._sep3.TabStop = false;
            // 
            // _sep2
            // 
            this._sep2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_sep2.BackgroundImage")));
            this._sep2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._sep2.Location = new System.Drawing.Point(17, 187);
            this._sep2.Name = "_sep2";
            this._sep2.Size = new System.Drawing.Size(168, 10);
            this._sep2.TabIndex = 3;
            this._sep2.TabStop = false;
            // 
            // _sep1
            // 
            this._sep1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("_sep1.BackgroundImage")));
            this._sep1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._sep1.Location = new System.Drawing.Point(17, 118);
            this._sep1.Name = "_sep1";
            this._sep1.Size = new System.Drawing.Size(168, 10);
            this._sep1.TabIndex = 3;
            this._sep1.TabStop = false;
            // 
            // _linkPerformanceTuning
            // 
            this._linkPerformanceTuning.AutoSize = true;
            this._linkPerformanceTuning.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._linkPerformanceTuning.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkPerformanceTuning.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this._linkPerformanceTuning.Location = new System.Drawing.Point(14, 226);
            this._linkPerformanceTuning.Name = "_linkPerformanceTuning";
            this._linkPerformanceTuning.Size = new System.Drawing.Size(116, 15);
            this._linkPerformanceTuning.TabIndex = 2;
            this._linkPerformanceTuning.TabStop = true;
            this._linkPerformanceTuning.Tag = "PerformanceTuning";
            this._linkPerformanceTuning.Text = "Performance Tuning";
            this._linkPerformanceTuning.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._navigationLinkClicked);
            // 
            // _linkCaching
            // 
            this._linkCaching.AutoSize = true;
            this._linkCaching.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._linkCaching.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkCaching.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this._linkCaching.Location = new System.Drawing.Point(14, 201);
            this._linkCaching.Name = "_linkCaching";
            this._linkCaching.Size = new System.Drawing.Size(51, 15);
            this._linkCaching.TabIndex = 2;
            this._linkCaching.TabStop = true;
            this._linkCaching.Tag = "Cache";
            this._linkCaching.Text = "Caching";
            this._linkCaching.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._navigationLinkClicked);
            // 
            // _linkCustomEditors
            // 
            this._linkCustomEditors.AutoSize = true;
            this._linkCustomEditors.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._linkCustomEditors.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkCustomEditors.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this._linkCustomEditors.Location = new System.Drawing.Point(14, 158);
            this._linkCustomEditors.Name = "_linkCustomEditors";
            this._linkCustomEditors.Size = new System.Drawing.Size(88, 15);
            this._linkCustomEditors.TabIndex = 2;
            this._linkCustomEditors.TabStop = true;
            this._linkCustomEditors.Tag = "CustomEditors";
            this._linkCustomEditors.Text = "Custom Editors";
            this._linkCustomEditors.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._navigationLinkClicked);
            // 
            // _linkTextSettings
            // 
            this._linkTextSettings.AutoSize = true;
            this._linkTextSettings.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._linkTextSettings.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkTextSettings.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this._linkTextSettings.Location = new System.Drawing.Point(14, 135);
            this._linkTextSettings.Name = "_linkTextSettings";
            this._linkTextSettings.Size = new System.Drawing.Size(74, 15);
            this._linkTextSettings.TabIndex = 2;
            this._linkTextSettings.TabStop = true;
            this._linkTextSettings.Tag = "TextSettings";
            this._linkTextSettings.Text = "Text Settings";
            this._linkTextSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._navigationLinkClicked);
            // 
            // _linkStyles
            // 
            this._linkStyles.AutoSize = true;
            this._linkStyles.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._linkStyles.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkStyles.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this._linkStyles.Location = new System.Drawing.Point(14, 87);
            this._linkStyles.Name = "_linkStyles";
            this._linkStyles.Size = new System.Drawing.Size(37, 15);
            this._linkStyles.TabIndex = 2;
            this._linkStyles.TabStop = true;
            this._linkStyles.Tag = "Styles";
            this._linkStyles.Text = "Styles";
            this._linkStyles.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._navigationLinkClicked);
            // 
            // _linkUserInterface
            // 
            this._linkUserInterface.AutoSize = true;
            this._linkUserInterface.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._linkUserInterface.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkUserInterface.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this._linkUserInterface.Location = new System.Drawing.Point(14, 62);
            this._linkUserInterface.Name = "_linkUserInterface";
            this._linkUserInterface.Size = new System.Drawing.Size(79, 15);
            this._linkUserInterface.TabIndex = 2;
            this._linkUserInterface.TabStop = true;
            this._linkUserInterface.Tag = "UserInterface";
            this._linkUserInterface.Text = "User Interface";
            this._linkUserInterface.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._navigationLinkClicked);
            // 
            // _linkPopularSettings
            // 
            this._linkPopularSettings.AutoSize = true;
            this._linkPopularSettings.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._linkPopularSettings.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkPopularSettings.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this._linkPopularSettings.Location = new System.Drawing.Point(14, 37);
            this._linkPopularSettings.Name = "_linkPopularSettings";
            this._linkPopularSettings.Size = new System.Drawing.Size(93, 15);
            this._linkPopularSettings.TabIndex = 2;
            this._linkPopularSettings.TabStop = true;
            this._linkPopularSettings.Tag = "PopularSettings";
            this._linkPopularSettings.Text = "Popular Settings";
            this._linkPopularSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._navigationLinkClicked);
            // 
            // _linkDataSource
            // 
            this._linkDataSource.AutoSize = true;
            this._linkDataSource.Cursor = System.Windows.Forms.Cursors.IBeam;
            this._linkDataSource.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this._linkDataSource.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this._linkDataSource.Location = new System.Drawing.Point(14, 12);
            this._linkDataSource.Name = "_linkDataSource";
            this._linkDataSource.Size = new System.Drawing.Size(70, 15);
            this._linkDataSource.TabIndex = 2;
            this._linkDataSource.TabStop = true;
            this._linkDataSource.Tag = "DataSource";
            this._linkDataSource.Text = "Data Source";
            this._linkDataSource.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._navigationLinkClicked);
            // 
            // _contentPanel
            // 
            this._contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._contentPanel.Location = new System.Drawing.Point(191, 0);
            this._contentPanel.Name = "_contentPanel";
            this._contentPanel.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this._contentPanel.Size = new System.Drawing.Size(534, 407);
            this._contentPanel.TabIndex = 2;
            // 
            // _sep0
            // 
            this._sep0.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(149)))), ((int)(((byte)(173)))));
            this._sep0.Dock = System.Windows.Forms.DockStyle.Left;
            this._sep0.Location = new System.Drawing.Point(191, 0);
            this._sep0.Name = "_sep0";
            this._sep0.Size = new System.Drawing.Size(1, 407);
            this._sep0.TabIndex = 3;
            // 
            // QuickStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._sep0);
            this.Controls.Add(this._contentPanel);
            this.Controls.Add(this._navigationPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "QuickStart";
            this.Size = new System.Drawing.Size(725, 407);
            this.Load += new System.EventHandler(this.QuickStart_Load);
            this._navigationPanel.ResumeLayout(false);
            this._navigationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._sep3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sep2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._sep1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label _sep0;
        private System.Windows.Forms.LinkLabel _linkDataSource;
        private System.Windows.Forms.LinkLabel _linkPopularSettings;
        private System.Windows.Forms.LinkLabel _linkStyles;
        private System.Windows.Forms.LinkLabel _linkUserInterface;
        private System.Windows.Forms.LinkLabel _linkPerformanceTuning;
        private System.Windows.Forms.LinkLabel _linkCaching;
        private System.Windows.Forms.LinkLabel _linkCustomEditors;
        private System.Windows.Forms.LinkLabel _linkTextSettings;
        private System.Windows.Forms.PictureBox _sep1;
        private System.Windows.Forms.PictureBox _sep3;
        private System.Windows.Forms.PictureBox _sep2;
        internal System.Windows.Forms.Panel _contentPanel;
        internal System.Windows.Forms.Label _description;
        internal System.Windows.Forms.Panel _navigationPanel;
    }
}


#pragma warning restore 1591
