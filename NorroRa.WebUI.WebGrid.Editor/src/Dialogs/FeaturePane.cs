/*
 * Lays out one FeatureGroup per Feature in a single-column table and sizes itself to fit them. The
 * groups are created only in the Load handler, which also links each group and its feature both
 * ways. RecalculateHeight and ReflectValues reach the groups through those links, so they must run
 * after loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public partial class FeaturePane : UserControl
    {
        private List<Feature> _features = null;
        internal Object _object;
        private TableLayoutPanel _table;

        public FeaturePane()
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<Feature> Features
        {
            get
            {
                if (this._features == null)
                {
                    this._features = new List<Feature>();
                }
                return this._features;
            }
        }

        private void FeaturePane_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            // Makes one row per feature plus a trailing empty row, replacing the designer's two
            // preset rows.
            this._table.RowCount = this.Features.Count + 1;
            this._table.RowStyles.Clear();
            int y = 0, totalHeight = 0;
            FeatureGroup group;
            foreach (Feature feature in this.Features)
            {
                this._table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                group = new FeatureGroup();
                group.HeaderText = feature.HeaderText;
                group.ContentHeight = feature.ContentHeight;
                group.Dock = DockStyle.Fill;
                // The two-way link lets each group reach its pane and feature, and lets this pane
                // reach the group later.
                group._pane = this;
                group._feature = feature;
                feature._group = group;
                this._table.Controls.Add(group, 0, y);
                y++;
                totalHeight += feature.ContentHeight;
            }
            this._table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Counts every feature's content height, as if all were expanded: two features of 100
            // and 50 give 30*2+150 = 210.
            this.Height = (30 * this.Features.Count) + totalHeight;
            this.ResumeLayout();
        }

        internal void RecalculateHeight()
        {
            int totalHeight = 0, expandedGroups = 0;
            foreach (Feature feature in this.Features)
            {
                if (feature._group._isExpanded)
                {
                    expandedGroups++;
                    totalHeight += feature.ContentHeight;
                }
            }
            // Only expanded groups add their content height, with 35 per feature: features of 100
            // (expanded) and 50 (collapsed) give 35*2+100 = 170.
            this.Height = 35 * this.Features.Count + totalHeight;
        }

        internal void ReflectValues()
        {
            foreach (Feature feature in this.Features)
            {
                feature._group.ReflectValues();
            }
        }
    }
}
