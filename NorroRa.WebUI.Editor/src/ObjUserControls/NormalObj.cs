/*
 * Shows one object in a property grid that fills the control. The toolbar is hidden by default,
 * and ToolBarVisible adds it to or removes it from Controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using NorroRa.WebUI.Editor.Classes;

namespace NorroRa.WebUI.Editor.ObjUserControls
{
	/// <summary>
	/// Summary description for NormalObj.
	/// </summary>
	public class NormalObj : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The object passed in, which the grid edits directly.
		/// </summary>
		private object obj;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBar toolBarActions;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.ToolBarButton toolBarButton2;
		private System.Windows.Forms.PropertyGrid prpGridSelected;

		public NormalObj()
		{
			InitializeComponent();
		}

		public NormalObj(object obj)
		{
			InitializeComponent();
			this.Dock = DockStyle.Fill;
			this.obj = obj;
			this.prpGridSelected.SelectedObject = obj;
			// Removes the toolbar from Controls, so only the property grid remains.
			this.ToolBarVisible = false;
		}
		public bool ToolBarVisible
		{
			get
			{
				// Reports membership in Controls, not the toolbar's Visible flag.
				return this.Controls.Contains(this.toolBarActions);
			}
			set
			{
				if (value)
				{
					this.Controls.Add(this.toolBarActions);
				}
				else
				{
					this.Controls.Remove(this.toolBarActions);
				}
			}
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.toolBarActions = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.prpGridSelected = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // toolBarActions
            // 
            this.toolBarActions.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBarActions.AutoSize = false;
            this.toolBarActions.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarButton1,
            this.toolBarButton2});
            this.toolBarActions.ButtonSize = new System.Drawing.Size(70, 22);
            this.toolBarActions.DropDownArrows = true;
            this.toolBarActions.Location = new System.Drawing.Point(0, 0);
            this.toolBarActions.Name = "toolBarActions";
            this.toolBarActions.ShowToolTips = true;
            this.toolBarActions.Size = new System.Drawing.Size(530, 25);
            this.toolBarActions.TabIndex = 2;
            this.toolBarActions.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBarActions.Visible = false;
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Name = "toolBarButton1";
            this.toolBarButton1.Text = "RetreiveColumn";
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.Name = "toolBarButton2";
            this.toolBarButton2.Text = "Retreive Structure";
            // 
            // prpGridSelected
            // 
            this.prpGridSelected.CommandsVisibleIfAvailable = false;
            this.prpGridSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prpGridSelected.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prpGridSelected.Location = new System.Drawing.Point(0, 25);
            this.prpGridSelected.Name = "prpGridSelected";
            this.prpGridSelected.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.prpGridSelected.Size = new System.Drawing.Size(530, 315);
            this.prpGridSelected.TabIndex = 3;
            // 
            // NormalObj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.prpGridSelected);
            this.Controls.Add(this.toolBarActions);
            this.Name = "NormalObj";
            this.Size = new System.Drawing.Size(530, 340);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
