namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	partial class TextSettings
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

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// TextSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "TextSettings";
			this.Size = new System.Drawing.Size(509, 274);
			this.Load += new System.EventHandler(this.TextSettings_Load);
			this.ResumeLayout(false);
		}
	}
}
