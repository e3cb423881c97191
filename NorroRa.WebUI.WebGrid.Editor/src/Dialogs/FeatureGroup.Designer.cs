namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	partial class FeatureGroup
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FeatureGroup));
			this._header = new Nevron.UI.WinForm.Controls.NDecorator();
			this._headerImage = new System.Windows.Forms.PictureBox();
			this._headerLabel = new System.Windows.Forms.Label();
			this._featureGroupPanel = new System.Windows.Forms.Panel();
			this._contentPanel = new System.Windows.Forms.Panel();
			this._tableLayout = new System.Windows.Forms.TableLayoutPanel();
			this._headerPanel = new System.Windows.Forms.Panel();
			this._toolTip = new System.Windows.Forms.ToolTip(this.components);
			((System.ComponentModel.ISupportInitialize)(this._header)).BeginInit();
			this._header.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._headerImage)).BeginInit();
			this._featureGroupPanel.SuspendLayout();
			this._contentPanel.SuspendLayout();
			this._headerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _header
			// 
			this._header.Controls.Add(this._headerImage);
			this._header.Controls.Add(this._headerLabel);
			this._header.Cursor = System.Windows.Forms.Cursors.Hand;
			this._header.Dock = System.Windows.Forms.DockStyle.Top;
			this._header.FillInfo.Color = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
			this._header.FillInfo.Gradient1 = System.Drawing.Color.White;
			this._header.FillInfo.Gradient2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
			this._header.FillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.TopToBottom;
			this._header.Location = new System.Drawing.Point(0, 0);
			this._header.Name = "_header";
			this._header.PaletteInheritance = Nevron.UI.WinForm.Controls.PaletteInheritance.None;
			this._header.Size = new System.Drawing.Size(303, 23);
			this._header.StrokeInfo.Color = System.Drawing.Color.FromArgb(((int)(((byte)(164)))), ((int)(((byte)(193)))), ((int)(((byte)(216)))));
			this._header.TabIndex = 7;
			this._header.Text = "nDecorator1";
			this._toolTip.SetToolTip(this._header, "Click to expand/collapse this section");
			this._header.Click += new System.EventHandler(this.Header_Click);
			// 
			// _headerImage
			// 
			this._headerImage.BackColor = System.Drawing.Color.Transparent;
			this._headerImage.Dock = System.Windows.Forms.DockStyle.Right;
			this._headerImage.Image = ((System.Drawing.Image)(resources.GetObject("_headerImage.Image")));
			this._headerImage.Location = new System.Drawing.Point(284, 1);
			this._headerImage.Name = "_headerImage";
			this._headerImage.Size = new System.Drawing.Size(18, 21);
			this._headerImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this._headerImage.TabIndex = 1;
			this._headerImage.TabStop = false;
			this._headerImage.Click += new System.EventHandler(this.Header_Click);
			// 
			// _headerLabel
			// 
			this._headerLabel.AutoSize = true;
			this._headerLabel.BackColor = System.Drawing.Color.Transparent;
			this._headerLabel.Dock = System.Windows.Forms.DockStyle.Left;
			this._headerLabel.Location = new System.Drawing.Point(1, 1);
			this._headerLabel.Name = "_headerLabel";
			this._headerLabel.Padding = new System.Windows.Forms.Padding(2, 3, 0, 0);
			this._headerLabel.Size = new System.Drawing.Size(76, 16);
			this._headerLabel.TabIndex = 0;
			this._headerLabel.Text = "Main Features";
			this._headerLabel.Click += new System.EventHandler(this.Header_Click);
			// 
			// _featureGroupPanel
			// 
			this._featureGroupPanel.Controls.Add(this._contentPanel);
			this._featureGroupPanel.Controls.Add(this._headerPanel);
			this._featureGroupPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._featureGroupPanel.Location = new System.Drawing.Point(0, 0);
			this._featureGroupPanel.Name = "_featureGroupPanel";
			this._featureGroupPanel.Size = new System.Drawing.Size(303, 162);
			this._featureGroupPanel.TabIndex = 8;
			// 
			// _contentPanel
			// 
			this._contentPanel.Controls.Add(this._tableLayout);
			this._contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._contentPanel.Location = new System.Drawing.Point(0, 25);
			this._contentPanel.Name = "_contentPanel";
			this._contentPanel.Size = new System.Drawing.Size(303, 137);
			this._contentPanel.TabIndex = 8;
			// 
			// _tableLayout
			// 
			this._tableLayout.ColumnCount = 2;
			this._tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this._tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this._tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this._tableLayout.Location = new System.Drawing.Point(0, 0);
			this._tableLayout.Name = "_tableLayout";
			this._tableLayout.Padding = new System.Windows.Forms.Padding(10, 4, 0, 0);
			this._tableLayout.RowCount = 1;
			this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
			this._tableLayout.Size = new System.Drawing.Size(303, 137);
			this._tableLayout.TabIndex = 0;
			// 
			// _headerPanel
			// 
			this._headerPanel.Controls.Add(this._header);
			this._headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this._headerPanel.Location = new System.Drawing.Point(0, 0);
			this._headerPanel.Name = "_headerPanel";
			this._headerPanel.Size = new System.Drawing.Size(303, 25);
			this._headerPanel.TabIndex = 9;
			// 
			// FeatureGroup
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._featureGroupPanel);
			this.Name = "FeatureGroup";
			this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
			this.Size = new System.Drawing.Size(303, 164);
			this.Load += new System.EventHandler(this.FeatureGroup_Load);
			((System.ComponentModel.ISupportInitialize)(this._header)).EndInit();
			this._header.ResumeLayout(false);
			this._header.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._headerImage)).EndInit();
			this._featureGroupPanel.ResumeLayout(false);
			this._contentPanel.ResumeLayout(false);
			this._headerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private Nevron.UI.WinForm.Controls.NDecorator _header;
		private System.Windows.Forms.PictureBox _headerImage;
		private System.Windows.Forms.Label _headerLabel;
		private System.Windows.Forms.Panel _featureGroupPanel;
		private System.Windows.Forms.Panel _contentPanel;
		private System.Windows.Forms.TableLayoutPanel _tableLayout;
		private System.Windows.Forms.ToolTip _toolTip;
		private System.Windows.Forms.Panel _headerPanel;

	}
}
