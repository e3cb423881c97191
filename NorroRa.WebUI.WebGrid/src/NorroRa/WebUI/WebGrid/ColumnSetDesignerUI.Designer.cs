namespace NorroRa.WebUI.WebGrid
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ColumnSetDesignerUI
    {
        /// <summary>
        /// Builds the column-member menu of the cells: "(none)", a separator, then one item per
        /// column of the table, whose text is the name the cells look up.
        /// </summary>
        private void InitializeDesigner()
        {
            MenuItem item = new MenuItem("(none)");
            item.Click += new EventHandler(MenuItem_Click);
            columnMenu.MenuItems.Add(item);
            columnMenu.MenuItems.Add(new MenuItem("-"));
            foreach (WebGridColumn column in table.Columns)
            {
                item = new MenuItem(column.Name);
                item.Click += new EventHandler(MenuItem_Click);
                columnMenu.MenuItems.Add(item);
            }
        }

        /// <summary>
        /// Draws one set as a button holding its header and its cells, placed right of the last
        /// set. A null set creates a new one, which is added to the collection and named; a given
        /// set (from LoadColumnSets) reuses its own cells.
        /// </summary>
        private void AddColumnSet(WebGridColumnSet columnSet)
        {
            if (columnSets == null)
            {
                columnSets = new WebGridColumnSetCollection();
                columnSets.OwnerTable = table;
            }
            if (rowCount <= 0)
                return;
            WebGridColumnSet set = columnSet != null ? columnSet : new WebGridColumnSet();
            set.HeaderVisibility = csHeader;
            set.table = table;
            currentColumnSet = set;
            // New cells take their heights from the shared row heights, seeded at 20 pixels.
            for (int i = rowHeights.Count; i < rowCount; i++)
                rowHeights.Add(20);

            Button setButton = new Button();
            setButton.Tag = set;
            setButton.Top = 0;
            if (container.Controls.Count > 0)
            {
                Control last = container.Controls[container.Controls.Count - 1];
                setButton.Left = last.Left + last.Width - 1;
            }
            setButton.FlatStyle = FlatStyle.Popup;
            setButton.TextAlign = ContentAlignment.MiddleCenter;
            selectedButton = setButton;
            WatchColumnSet(set);

            Button header = null;
            if (csHeader == ColumnVisibility.Yes)
            {
                header = new Button();
                header.Tag = set;
                header.FlatStyle = FlatStyle.Popup;
                header.Height = headerHeight;
                header.Click += new EventHandler(ColumnSetHeader_Click);
                header.TextAlign = ContentAlignment.MiddleCenter;
                header.Dock = DockStyle.Top;
                AddResizer(header, global::Orientation.Vertical);
                AddResizer(header, global::Orientation.Horizontal);
                setButton.Controls.Add(header);
            }
            useRowHeightCache = true;
            AddRowLayouts(setButton, 0, set.columnCount, RowLayoutSpan.Column);
            useRowHeightCache = false;
            if (columnSet == null)
            {
                columnSets.Add(set);
                set.Name = GetUniqueColumnSetName(set);
                set.Caption = set.Name;
            }
            if (header != null)
                header.Text = set.Caption;
            container.Controls.Add(setButton);
            ArrangeColumnSet(setButton);
            ArrangeColumnSetButtons();
        }

        /// <summary>
        /// The set's own edits in the property grid redraw it: each handler is tied to the
        /// property it follows.
        /// </summary>
        private void WatchColumnSet(WebGridColumnSet set)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(set);
            properties["Caption"].AddValueChanged(set, new EventHandler(ColumnSet_CaptionChanged));
            properties["CaptionImage"].AddValueChanged(set, new EventHandler(ColumnSet_CaptionImageChanged));
            properties["ColumnCount"].AddValueChanged(set, new EventHandler(ColumnSet_ColumnCountChanged));
            properties["HeaderVisibility"].AddValueChanged(set, new EventHandler(ColumnSet_LayoutChanged));
            properties["Visible"].AddValueChanged(set, new EventHandler(ColumnSet_VisibleChanged));
            properties["Width"].AddValueChanged(set, new EventHandler(ColumnSet_WidthChanged));
        }

        /// <summary>
        /// Adds a drag handle along the right edge (Vertical) or the bottom edge (Horizontal).
        /// </summary>
        private void AddResizer(Control control, global::Orientation orientation)
        {
            Label handle = new Label();
            if (orientation == global::Orientation.Vertical)
            {
                handle.Width = 3;
                handle.Height = control.Height - 4;
                handle.Top = 2;
                handle.Left = control.Width - 4;
                handle.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                handle.Cursor = System.Windows.Forms.Cursors.VSplit;
                handle.MouseDown += new MouseEventHandler(VerticalResizer_MouseDown);
                handle.MouseMove += new MouseEventHandler(VerticalResizer_MouseMove);
                handle.MouseUp += new MouseEventHandler(VerticalResizer_MouseUp);
            }
            else
            {
                handle.Height = 3;
                handle.Width = control.Width - 4;
                handle.Top = control.Height - 4;
                handle.Left = 2;
                handle.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                handle.Cursor = System.Windows.Forms.Cursors.HSplit;
                handle.MouseDown += new MouseEventHandler(HorizontalResizer_MouseDown);
                handle.MouseMove += new MouseEventHandler(HorizontalResizer_MouseMove);
                handle.MouseUp += new MouseEventHandler(HorizontalResizer_MouseUp);
            }
            control.Controls.Add(handle);
        }

        /// <summary>
        /// After the row count changed, sizes the set button to its rows and header and records
        /// that height as the set's current and previous height.
        /// </summary>
        private void RefreshColumnSetButton(Control button)
        {
            workingColumnSet = (WebGridColumnSet)button.Tag;
            int height = csHeader == ColumnVisibility.Yes ? headerHeight : 0;
            int rows = 0;
            foreach (WebGridRowLayout rowLayout in workingColumnSet.Layout)
            {
                if (rowLayout.ColIndex == 0)
                {
                    height += rowLayout.BaseHeight;
                    rows++;
                }
            }
            button.Height = height - rows;
            workingColumnSet.heightUnit = workingColumnSet.previousHeight = height;
        }
    }
}
