/*
 * Edits a WebGrid's LightModelSettings. Two checkboxes, a light-model combo and an ambient colour
 * button write straight to the settings from their change handlers, and a ChartLightingCollection
 * below them lists the light sources. OnLoad gets the grid, fills the combo with every
 * PredefinedLightModel value and adds the collection view, then OnShow copies the current settings
 * into the controls. UpdateUI runs from OnShow and whenever Enable Lighting changes; it enables
 * the other editors and shows the collection only while lighting is on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorroRa.WebUI.WebGrid.Chart;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public class ChartLighting : UserControl
    {
        internal WebGrid _originalControl;
        internal LinkLabel _currentLink;

        private WebGrid _control;
        private bool _isLoading;
        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Label label2;
        private Nevron.UI.WinForm.Controls.NComboBox _lightCombo;
        private Label label1;
        private CheckBox _cbEnableLocalViewpointLighting;
        private CheckBox _cbEnableLighting;
        private Panel _collectionPanel;
        private Nevron.UI.WinForm.Controls.NColorButton _colorCombo;
        private bool _viewDesigner = true;

        #region Init

        public ChartLighting()
        {
            InitializeComponent();
        }

        public void OnInitialized(UserControl rootForm)
        {
            _control = Helper.GetDesignControl(rootForm);

            // Filling the combo only when it is empty stops repeated OnInitialized calls from
            // listing each enum value twice.
            if (_lightCombo.Items.Count == 0)
            {
                foreach (PredefinedLightModel item in Enum.GetValues(typeof(PredefinedLightModel)))
                {
                    _lightCombo.Items.Add(item);
                }
            }

            //Collection
            ChartLightingCollection chartLightingCollection = new ChartLightingCollection(_control);
            // The collection gets the same grid, so its viewer edits this grid's LightSources.
            _collectionPanel.Controls.Add(chartLightingCollection);
            chartLightingCollection.OnLoad();
            chartLightingCollection.Dock = DockStyle.Fill;
        }

        public void OnLoad()
        {
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            OnInitialized(this);
            OnShow();
        }

        public void OnShow()
        {
            _isLoading = true;

            if (_viewDesigner)
            {
                // Setting these controls can raise their change handlers, which then write back
                // the value just read.
                _cbEnableLighting.Checked = _control.ChartSettings.LightModelSettings.EnableLighting;
                _cbEnableLocalViewpointLighting.Checked = _control.ChartSettings.LightModelSettings.LocalViewpointLighting;
                _lightCombo.SelectedItem = _control.ChartSettings.LightModelSettings.LightModel;
                _colorCombo.Color = _control.ChartSettings.LightModelSettings.GlobalAmbientLight;
                UpdateUI();

            }


            _isLoading = false;
        }
        #endregion

        /// <summary>
        /// SelectedItem holds one of the boxed enum values added in OnInitialized, so the cast gets
        /// the PredefinedLightModel back directly.
        /// </summary>
        private void _lightCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            _control.ChartSettings.LightModelSettings.LightModel = (PredefinedLightModel)_lightCombo.SelectedItem;
        }

        private void _colorCombo_ColorChanged(object sender, EventArgs e)
        {
            _control.ChartSettings.LightModelSettings.GlobalAmbientLight = _colorCombo.Color;
        }

        /// <summary>
        /// UpdateUI runs next so the dependent editors follow the new state at once.
        /// </summary>
        private void _cbEnableLighting_CheckedChanged(object sender, EventArgs e)
        {
            _control.ChartSettings.LightModelSettings.EnableLighting = _cbEnableLighting.Checked;
            UpdateUI();
        }

        private void _cbEnableLocalViewpointLighting_CheckedChanged(object sender, EventArgs e)
        {
            _control.ChartSettings.LightModelSettings.LocalViewpointLighting = _cbEnableLocalViewpointLighting.Checked;
        }

        /// <summary>
        /// Ties each dependent editor to the Enable Lighting box. When it is unchecked, the
        /// viewpoint box, model combo and colour button are disabled and the light-source panel is
        /// hidden, while their stored settings stay unchanged.
        /// </summary>
        private void UpdateUI()
        {
            _cbEnableLocalViewpointLighting.Enabled = _cbEnableLighting.Checked;
            _lightCombo.Enabled = _cbEnableLighting.Checked;
            _colorCombo.Enabled = _cbEnableLighting.Checked;
            this._collectionPanel.Visible = _cbEnableLighting.Checked;
        }

        #region Component Designer generated code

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
            this.panel1 = new Panel();
            this.label2 = new Label();
            this._lightCombo = new Nevron.UI.WinForm.Controls.NComboBox();
            this.label1 = new Label();
            this._cbEnableLocalViewpointLighting = new CheckBox();
            this._cbEnableLighting = new CheckBox();
            this._collectionPanel = new Panel();
            this._colorCombo = new Nevron.UI.WinForm.Controls.NColorButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._colorCombo);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this._lightCombo);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this._cbEnableLocalViewpointLighting);
            this.panel1.Controls.Add(this._cbEnableLighting);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(530, 70);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(225, 11);
            this.label2.Name = "label2";
            this.label2.Size = new Size(116, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Global Ambient Light";
            // 
            // _lightCombo
            // 
            this._lightCombo.Location = new Point(347, 37);
            this._lightCombo.Name = "_lightCombo";
            this._lightCombo.Size = new Size(170, 22);
            this._lightCombo.TabIndex = 4;
            this._lightCombo.Text = "nComboBox1";
            this._lightCombo.SelectedIndexChanged += new EventHandler(this._lightCombo_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(272, 41);
            this.label1.Name = "label1";
            this.label1.Size = new Size(69, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Light Model";
            // 
            // _cbEnableLocalViewpointLighting
            // 
            this._cbEnableLocalViewpointLighting.AutoSize = true;
            this._cbEnableLocalViewpointLighting.Location = new Point(12, 37);
            this._cbEnableLocalViewpointLighting.Name = "_cbEnableLocalViewpointLighting";
            this._cbEnableLocalViewpointLighting.Size = new Size(192, 17);
            this._cbEnableLocalViewpointLighting.TabIndex = 1;
            this._cbEnableLocalViewpointLighting.Text = "Enable Local Viewpoint Lighting";
            this._cbEnableLocalViewpointLighting.UseVisualStyleBackColor = true;
            this._cbEnableLocalViewpointLighting.CheckedChanged += new EventHandler(this._cbEnableLocalViewpointLighting_CheckedChanged);
            // 
            // _cbEnableLighting
            // 
            this._cbEnableLighting.AutoSize = true;
            this._cbEnableLighting.Location = new Point(12, 14);
            this._cbEnableLighting.Name = "_cbEnableLighting";
            this._cbEnableLighting.Size = new Size(107, 17);
            this._cbEnableLighting.TabIndex = 0;
            this._cbEnableLighting.Text = "Enable Lighting";
            this._cbEnableLighting.UseVisualStyleBackColor = true;
            this._cbEnableLighting.CheckedChanged += new EventHandler(this._cbEnableLighting_CheckedChanged);
            // 
            // _collectionPanel
            // 
            this._collectionPanel.Dock = DockStyle.Fill;
            this._collectionPanel.Location = new Point(0, 70);
            this._collectionPanel.Name = "_collectionPanel";
            this._collectionPanel.Size = new Size(530, 330);
            this._collectionPanel.TabIndex = 1;
            // 
            // _colorCombo
            // 
            this._colorCombo.ArrowClickOptions = false;
            this._colorCombo.ArrowWidth = 14;
            this._colorCombo.Location = new Point(347, 7);
            this._colorCombo.Name = "_colorCombo";
            this._colorCombo.Size = new Size(170, 22);
            this._colorCombo.TabIndex = 6;
            this._colorCombo.ColorChanged += new EventHandler(this._colorCombo_ColorChanged);
            // 
            // ChartLighting
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._collectionPanel);
            this.Controls.Add(this.panel1);
            this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ChartLighting";
            this.Size = new Size(530, 400);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
