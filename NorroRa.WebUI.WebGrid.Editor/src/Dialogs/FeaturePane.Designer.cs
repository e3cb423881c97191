using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    partial class FeaturePane
    {
        private IContainer components = null;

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
            this._table = new TableLayoutPanel();
            this.SuspendLayout();
            // 
            // _table
            // 
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this._table.Dock = DockStyle.Fill;
            this._table.Location = new Point(0, 0);
            this._table.Name = "_table";
            this._table.RowCount = 2;
            this._table.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this._table.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this._table.Size = new Size(412, 279);
            this._table.TabIndex = 0;
            // 
            // FeaturePane
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "FeaturePane";
            this.Size = new Size(412, 279);
            this.Load += new EventHandler(FeaturePane_Load);
            this.ResumeLayout(false);
        }
    }
}
