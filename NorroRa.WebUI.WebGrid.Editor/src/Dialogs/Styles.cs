/*
 * Lets the user edit the grid's styles at design time. OnLoad fetches the design-time grid, calls
 * OnShow to copy its default-style settings into the check box and combo, and then fills the list
 * with the style objects found on LayoutSettings. Picking a list item shows that style in the
 * property grid. The handlers write changes back to the grid unless _isLoading is set, and the
 * Preview tab builds its preview on first use.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Web.UI;
using System.Reflection;
using Nevron.UI.WinForm.Controls;

using NorroRa.WebUI.Editor;
namespace NorroRa.WebUI.WebGrid.Editor.Dialogs 
{
	public partial class Styles : System.Windows.Forms.UserControl
	{

        /// <summary>
        /// Set while the controls are filled from the grid, so that change events raised by that
        /// filling do not write values back to the grid or mark it dirty.
        /// </summary>
        private bool _isLoading = false;
        private WebGrid _control;
        private PreviewControl _previewControl;

		public Styles()
		{
			InitializeComponent();
		}

        public void OnLoad()
        {
            this._control = Helper.GetDesignControl(this);
			this._isLoading = true;
			
			this.OnShow();
			
			// Reflection lists every public property, but only those typed exactly
			// WebGridFormatStyle or DynamicStyle are added. Each item's Tag holds the live style
			// object, so edits in the property grid change the grid's settings directly.
			LayoutSet styleView = this._control.LayoutSettings;

			PropertyInfo[] infos = styleView.GetType().GetProperties();
			this._stylesList.Items.Clear();
			this._propertyGrid.SelectedObject = null;
			NListBoxItem item ;
			foreach (PropertyInfo info in infos)
			{
				if (info.PropertyType == typeof(WebGridFormatStyle))
				{
                    // Image index 0 is the plain style icon and index 1 the dynamic style icon, in
                    // the order the image list was filled.
                    item = new NListBoxItem(0, info.Name);
					item.Tag = info.GetValue(styleView, null);
					this._stylesList.Items.Add(item);
				}
				else if (info.PropertyType == typeof(DynamicStyle))
				{
                    item = new NListBoxItem(1, info.Name);
					item.Tag = info.GetValue(styleView, null);
					this._stylesList.Items.Add(item);
				}
			}

            this._isLoading = false;
        }

        /// <summary>
        /// Needs _control to be set first, as OnLoad does before calling it.
        /// </summary>
        public void OnShow()
        {
            this._isLoading = true;
            // Setting Checked can raise DefaultCheckBox_CheckedChanged. _isLoading keeps that
            // handler to layout changes only.
            this._defaultCheckBox.Checked = this._control.UseDefaultStyle;

            // Combo index 0 stands for WebGridEdge; every other mode shows as index 1.
            if (this._control.DefaultStyleMode == DefaultStyleKind.WebGridEdge)
            {
                this._defaultStyleModeCombo.SelectedIndex = 0;
            }
            else
            {
                this._defaultStyleModeCombo.SelectedIndex = 1;
            }

            if (this._defaultCheckBox.Checked)
            {
                // Both layouts end the tab at the same bottom edge: 40 + 320 = 360 and 69 + 291 =
                // 360.
                this._tab.Top = 40;
                this._tab.Height = 320;
            }
            else
            {
                this._tab.Top = 69;
                this._tab.Height = 291;
            }

            this._tab.Enabled = !this._defaultCheckBox.Checked;
            this._isLoading = false;
        }


		private void DefaultCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			this._tab.Enabled = !this._defaultCheckBox.Checked;
			this._defaultStyleModeLabel.Enabled = this._defaultCheckBox.Checked;
			this._defaultStyleModeCombo.Enabled = this._defaultCheckBox.Checked;
			// User changes only: turning the default on resets the grid's styles, and turning it
			// off offers the Layout Manager when FrameStyle is null or empty.
			if (!this._isLoading)
			{

				if (this._defaultCheckBox.Checked)
				{
					this._control.UseDefaultStyle = true;
					this._control.ResetStyleToDefault();
				}
				else
				{
                    this._control.UseDefaultStyle = false;
                    if (this._control.LayoutSettings.FrameStyle == null || this._control.LayoutSettings.FrameStyle.IsEmpty())
                    {
                        if (MessageBox.Show("When you disabled default style, the style for this control will become empty.\nDo you wish to apply a base style to help you getting started with your custom styles design?\n\nClick yes to goto Layout Manager for applying a predefined style.", "More Information", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        {
                            // Uses the link handler with null arguments, because that handler
                            // reads neither argument.
                            this.LayoutManagerLink_LinkClicked(null, null);}
                    }
				}
                Helper.MarkDirty(this);
			}

            if (this._defaultCheckBox.Checked)
            {
                this._tab.Top = 40;
                this._tab.Height = 320;
            }
            else
            {
                this._tab.Top = 69;
                this._tab.Height = 291;
            }
		}

        private void Styles_Load(object sender, EventArgs e)
        {
            
        }

        private void LayoutManagerLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Expects this page to be hosted in a GlobalDesigner form. Tab index 2 of its
            // ContentTab is where a predefined style is applied.
            GlobalDesigner form = this.FindForm() as GlobalDesigner;

            NTabControl tab = form.ContentTab;

            tab.SelectedIndex = 2;
        }
		private void StylesList_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Clearing the list or its selection can leave nothing selected, so the property grid
			// keeps its last object.
			if (this._stylesList.SelectedItem != null)
			{
				this._propertyGrid.SelectedObject = ((NListBoxItem)this._stylesList.SelectedItem).Tag;
			}
		}

		private void Tab_SelectedTabChanged(object sender, EventArgs e)
		{
			if (this._tab.SelectedIndex == 1)
			{
                // The preview control is created once and kept on page 1. Later visits only
                // refresh it.
                if (this._previewControl == null)
                {
                    this._previewControl = new PreviewControl();

                    this._previewControl.Location = new Point(0, 0);
                    this._previewControl.Size = new Size(550, 284);
                    
                    this._previewControl.TabIndex = 4;
                    this._previewControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                    this._previewControl.Dock = DockStyle.Fill;
                    // Relies on the preview control having at least one child control.
                    this._previewControl.Controls[0].Dock = DockStyle.Fill;
                    this._tab.TabPages[1].Controls.Add(this._previewControl);
                }
                
                this._previewControl.PreviewIntersoftControl(Helper.GetOriginalControl(this), this._control);

			}

            else if (this._tab.SelectedIndex == 0)
            {
                // Going back to the Design page releases the preview's content, but the control
                // itself is kept.
                if (this._previewControl != null)
                {
                    this._previewControl.Cleanup();
                }
            }
		}

        private void DefaultStyleModeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this._isLoading)
            {
                // Index 0 maps to WebGridEdge and any other index to WebGridEnterprise, the
                // reverse of the mapping in OnShow.
                if (this._defaultStyleModeCombo.SelectedIndex == 0)
                {
                    this._control.DefaultStyleMode = DefaultStyleKind.WebGridEdge;
                }
                else
                {
                    this._control.DefaultStyleMode = DefaultStyleKind.WebGridEnterprise;
                }
            }
        }

	}
}
