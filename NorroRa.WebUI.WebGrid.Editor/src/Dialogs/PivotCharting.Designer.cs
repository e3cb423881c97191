namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class PivotCharting
    {
        #region Implement IComponent
        public ISite ComponentSite
        {
            get { return this._site; }
        }
        #endregion

        public WebGridDesigner Designer
        {
            get { return this._designer; }
        }

        public WebGrid OriginalControl
        {
            get
            {
                return this._originalControl;
            }
        }

        public WebGrid DesignControl
        {
            get
            {
                return this._designControl;
            }
        }

        internal UserControl GetDialogByName(string name)
        {
            foreach (UserControl uc in _loadedDialogs)
			{
                if (uc.GetType().Name == name)
                    return uc;
            }
            return null;
        }

        #region Overrides
        private void PivotCharting_Load(object sender, EventArgs e)
        {
          this.OnLoad();
        }
        #endregion

        #region Public methods

        public void OnLoad()
        {
            this.OnShow();
        }

        public void OnShow()
        {
            this.tvChartSettings.SelectedNode = this.tvChartSettings.Nodes[0];
        }


        #endregion

        #region Events handling
        private void _chkAllowPivotCharting_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void tvChartSettings_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.ShowDialog(e.Node);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode36 = new System.Windows.Forms.TreeNode("Chart Data Collection");
            System.Windows.Forms.TreeNode treeNode37 = new System.Windows.Forms.TreeNode("Chart Series Collection");
            System.Windows.Forms.TreeNode treeNode38 = new System.Windows.Forms.TreeNode("Chart Category Collection");
            System.Windows.Forms.TreeNode treeNode39 = new System.Windows.Forms.TreeNode("Chart Filter Collection");
            System.Windows.Forms.TreeNode treeNode40 = new System.Windows.Forms.TreeNode("Pivot Charting", new System.Windows.Forms.TreeNode[] {
            treeNode36,
            treeNode37,
            treeNode38,
            treeNode39});
            System.Windows.Forms.TreeNode treeNode41 = new System.Windows.Forms.TreeNode("Show or Hide Ribbon");
            System.Windows.Forms.TreeNode treeNode42 = new System.Windows.Forms.TreeNode("Filter and Sort Ribbon");
            System.Windows.Forms.TreeNode treeNode43 = new System.Windows.Forms.TreeNode("Chart Type Ribbon");
            System.Windows.Forms.TreeNode treeNode44 = new System.Windows.Forms.TreeNode("Titles Ribbon");
            System.Windows.Forms.TreeNode treeNode45 = new System.Windows.Forms.TreeNode("Chart Interactive UI", new System.Windows.Forms.TreeNode[] {
            treeNode41,
            treeNode42,
            treeNode43,
            treeNode44});
            System.Windows.Forms.TreeNode treeNode46 = new System.Windows.Forms.TreeNode("SeriesColorCollection");
            System.Windows.Forms.TreeNode treeNode47 = new System.Windows.Forms.TreeNode("SeriesMarkerCollection");
            System.Windows.Forms.TreeNode treeNode48 = new System.Windows.Forms.TreeNode("Column");
            System.Windows.Forms.TreeNode treeNode49 = new System.Windows.Forms.TreeNode("Bar");
            System.Windows.Forms.TreeNode treeNode50 = new System.Windows.Forms.TreeNode("Line");
            System.Windows.Forms.TreeNode treeNode51 = new System.Windows.Forms.TreeNode("Smooth Line");
            System.Windows.Forms.TreeNode treeNode52 = new System.Windows.Forms.TreeNode("Step Line");
            System.Windows.Forms.TreeNode treeNode53 = new System.Windows.Forms.TreeNode("Pie");
            System.Windows.Forms.TreeNode treeNode54 = new System.Windows.Forms.TreeNode("Doughnut");
            System.Windows.Forms.TreeNode treeNode55 = new System.Windows.Forms.TreeNode("Area");
            System.Windows.Forms.TreeNode treeNode56 = new System.Windows.Forms.TreeNode("Series", new System.Windows.Forms.TreeNode[] {
            treeNode46,
            treeNode47,
            treeNode48,
            treeNode49,
            treeNode50,
            treeNode51,
            treeNode52,
            treeNode53,
            treeNode54,
            treeNode55});
            System.Windows.Forms.TreeNode treeNode57 = new System.Windows.Forms.TreeNode("Legend");
            System.Windows.Forms.TreeNode treeNode58 = new System.Windows.Forms.TreeNode("X Axis");
            System.Windows.Forms.TreeNode treeNode59 = new System.Windows.Forms.TreeNode("Y Axis");
            System.Windows.Forms.TreeNode treeNode60 = new System.Windows.Forms.TreeNode("Z Axis");
            System.Windows.Forms.TreeNode treeNode61 = new System.Windows.Forms.TreeNode("Axis", new System.Windows.Forms.TreeNode[] {
            treeNode58,
            treeNode59,
            treeNode60});
            System.Windows.Forms.TreeNode treeNode62 = new System.Windows.Forms.TreeNode("Projection");
            System.Windows.Forms.TreeNode treeNode63 = new System.Windows.Forms.TreeNode("Lighting");
            System.Windows.Forms.TreeNode treeNode64 = new System.Windows.Forms.TreeNode("Background");
            System.Windows.Forms.TreeNode treeNode65 = new System.Windows.Forms.TreeNode("Chart Walls");
            System.Windows.Forms.TreeNode treeNode66 = new System.Windows.Forms.TreeNode("Header");
            System.Windows.Forms.TreeNode treeNode67 = new System.Windows.Forms.TreeNode("Visual Effect");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PivotCharting));
            this.tvChartSettings = new Nevron.UI.WinForm.Controls.NTreeView();
            this._splitContainer = new System.Windows.Forms.SplitContainer();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this._splitContainer.Panel1.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvChartSettings
            // 
            this.tvChartSettings.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tvChartSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvChartSettings.FullRowSelect = true;
            this.tvChartSettings.HotTracking = true;
            this.tvChartSettings.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(127)))), ((int)(((byte)(127)))));
            this.tvChartSettings.Location = new System.Drawing.Point(0, 0);
            this.tvChartSettings.Name = "tvChartSettings";
            treeNode36.Name = "ChartDataCollection";
            treeNode36.Text = "Chart Data Collection";
            treeNode37.Name = "ChartSeriesCollection";
            treeNode37.Text = "Chart Series Collection";
            treeNode38.Name = "ChartCategoryCollection";
            treeNode38.Text = "Chart Category Collection";
            treeNode39.Name = "ChartFilterCollection";
            treeNode39.Text = "Chart Filter Collection";
            treeNode40.ImageIndex = -2;
            treeNode40.Name = "ChartGeneral";
            treeNode40.Text = "Pivot Charting";
            treeNode41.Name = "ChartShowHideRibbon";
            treeNode41.Text = "Show or Hide Ribbon";
            treeNode42.Name = "ChartFilterSortRibbon";
            treeNode42.Text = "Filter and Sort Ribbon";
            treeNode43.Name = "ChartTypeRibbon";
            treeNode43.Text = "Chart Type Ribbon";
            treeNode44.Name = "ChartTitlesRibbon";
            treeNode44.Text = "Titles Ribbon";
            treeNode45.ImageIndex = -2;
            treeNode45.Name = "ChartInteractiveUI";
            treeNode45.Text = "Chart Interactive UI";
            treeNode46.ImageIndex = -2;
            treeNode46.Name = "ChartSeriesColor";
            treeNode46.Text = "SeriesColorCollection";
            treeNode47.ImageIndex = -2;
            treeNode47.Name = "ChartSeriesMarker";
            treeNode47.Text = "SeriesMarkerCollection";
            treeNode48.ImageKey = "Column.gif";
            treeNode48.Name = "ChartColumn";
            treeNode48.Text = "Column";
            treeNode49.ImageKey = "Bar.gif";
            treeNode49.Name = "ChartBar";
            treeNode49.Text = "Bar";
            treeNode50.ImageKey = "Line.gif";
            treeNode50.Name = "ChartLine";
            treeNode50.Text = "Line";
            treeNode51.ImageKey = "SmoothLine.gif";
            treeNode51.Name = "ChartSmoothLine";
            treeNode51.Text = "Smooth Line";
            treeNode52.ImageKey = "StepLine.gif";
            treeNode52.Name = "ChartStepLine";
            treeNode52.Text = "Step Line";
            treeNode53.ImageKey = "Pie.gif";
            treeNode53.Name = "ChartPie";
            treeNode53.Text = "Pie";
            treeNode54.ImageKey = "Doughnut.gif";
            treeNode54.Name = "ChartDoughnut";
            treeNode54.Text = "Doughnut";
            treeNode55.ImageKey = "Area.gif";
            treeNode55.Name = "ChartArea";
            treeNode55.Text = "Area";
            treeNode56.ImageIndex = -2;
            treeNode56.Name = "ChartSeries";
            treeNode56.Text = "Series";
            treeNode57.ImageIndex = -2;
            treeNode57.Name = "ChartLegend";
            treeNode57.Text = "Legend";
            treeNode58.ImageIndex = -2;
            treeNode58.Name = "ChartXAxis";
            treeNode58.Text = "X Axis";
            treeNode59.ImageIndex = -2;
            treeNode59.Name = "ChartYAxis";
            treeNode59.Text = "Y Axis";
            treeNode60.ImageIndex = -2;
            treeNode60.Name = "ChartZAxis";
            treeNode60.Text = "Z Axis";
            treeNode61.ImageIndex = -2;
            treeNode61.Name = "ChartAxis";
            treeNode61.Text = "Axis";
            treeNode62.ImageIndex = -2;
            treeNode62.Name = "ChartProjection";
            treeNode62.Text = "Projection";
            treeNode63.ImageIndex = -2;
            treeNode63.Name = "ChartLighting";
            treeNode63.Text = "Lighting";
            treeNode64.ImageIndex = -2;
            treeNode64.Name = "ChartBackground";
            treeNode64.Text = "Background";
            treeNode65.ImageIndex = -2;
            treeNode65.Name = "ChartWalls";
            treeNode65.Text = "Chart Walls";
            treeNode66.ImageIndex = -2;
            treeNode66.Name = "ChartHeader";
            treeNode66.Text = "Header";
            treeNode67.ImageIndex = -2;
            treeNode67.Name = "ChartVisualEffect";
            treeNode67.Text = "Visual Effect";
            this.tvChartSettings.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode40,
            treeNode45,
            treeNode56,
            treeNode57,
            treeNode61,
            treeNode62,
            treeNode63,
            treeNode64,
            treeNode65,
            treeNode66,
            treeNode67});
            this.tvChartSettings.Size = new System.Drawing.Size(200, 406);
            this.tvChartSettings.TabIndex = 0;
            this.tvChartSettings.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvChartSettings_AfterSelect);
            // 
            // _splitContainer
            // 
            this._splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._splitContainer.Location = new System.Drawing.Point(0, 0);
            this._splitContainer.Name = "_splitContainer";
            // 
            // _splitContainer.Panel1
            // 
            this._splitContainer.Panel1.Controls.Add(this.tvChartSettings);
            this._splitContainer.Size = new System.Drawing.Size(762, 406);
            this._splitContainer.SplitterDistance = 200;
            this._splitContainer.TabIndex = 2;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "transparant.GIF");
            this.imageList1.Images.SetKeyName(1, "Area.gif");
            this.imageList1.Images.SetKeyName(2, "Bar.gif");
            this.imageList1.Images.SetKeyName(3, "Column.gif");
            this.imageList1.Images.SetKeyName(4, "Doughnut.gif");
            this.imageList1.Images.SetKeyName(5, "Line.gif");
            this.imageList1.Images.SetKeyName(6, "Pie.gif");
            this.imageList1.Images.SetKeyName(7, "SmoothLine.gif");
            this.imageList1.Images.SetKeyName(8, "StepLine.gif");
            // 
            // PivotCharting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._splitContainer);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PivotCharting";
            this.Size = new System.Drawing.Size(762, 406);
            this.Load += new System.EventHandler(this.PivotCharting_Load);
            this._splitContainer.Panel1.ResumeLayout(false);
            this._splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.SplitContainer _splitContainer;
        private Nevron.UI.WinForm.Controls.NTreeView tvChartSettings;
        private System.Windows.Forms.ImageList imageList1;

    }
    #endregion
}
