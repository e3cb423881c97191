/*
 * Runs a WinForms design surface for grid column sets. Each column set is a Button in the
 * container whose Tag is a WebGridColumnSet, holding a header button and one child Button per row
 * layout cell (Tag is a WebGridRowLayout), with a drop-down picture and resize handles on each
 * cell. Sizes live in the layout models (BaseWidth/BaseHeight and WidthValue/HeightValue):
 * ArrangeColumnSet turns them into child positions, then ArrangeColumnSetButtons places the sets
 * side by side with one-pixel overlaps. Selection is kept in shared fields (selectedButton,
 * selectedRowLayoutButton, currentColumnSet, currentRowLayout) and also as BackColor, which
 * FindSelectedButton reads back. Model change events and resize-line mouse handlers update sizes
 * and rearrange, while the shared column menu's Enabled/Checked flags record which column members
 * are already placed.
 */
namespace NorroRa.WebUI.WebGrid
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class ColumnSetDesignerUI
    {
        /// <summary>
        /// Back color of a selected set or cell; it also marks selection, since FindSelectedButton
        /// finds the selected set by comparing BackColor with this value.
        /// </summary>
        internal Color selectedColor = Color.FromArgb(182, 202, 234);
        internal Color normalColor = Color.White;
        /// <summary>
        /// One context menu shared by every cell button and opened by the drop-down pictures; a
        /// checked, disabled item is a column member already placed in some cell.
        /// </summary>
        private ContextMenu columnMenu = new ContextMenu();
        /// <summary>
        /// True only during LoadColumnSets; AddRowLayouts then reuses the layouts already stored in
        /// the set, takes their widths and column members, and does not add them to Layout again.
        /// </summary>
        private bool isLoading = false;
        private ColumnVisibility csHeader = ColumnVisibility.Yes;
        /// <summary>
        /// Scratch list used by RemoveRowLayouts and the span handlers, and read by ApplySpan and
        /// ReleaseSpan; each user clears it before filling it.
        /// </summary>
        private ArrayList affectedButtons = new ArrayList();
        /// <summary>
        /// Row heights indexed by row index, read by ClearRowLayouts and AddRowLayouts and written
        /// by ResizeRows and RowLayout_HeightChanged.
        /// </summary>
        private ArrayList rowHeights = new ArrayList();
        /// <summary>
        /// Set by a resizer MouseDown and cleared on MouseUp, so a second MouseDown during a drag
        /// is ignored and a MouseUp with no drag does nothing.
        /// </summary>
        private bool isResizing = false;
        /// <summary>
        /// When true, AddRowLayouts takes cell heights from the stored layout or from rowHeights
        /// instead of 20 or the height of the cell to the left.
        /// </summary>
        private bool useRowHeightCache = false;
        /// <summary>
        /// Lazily loaded by DropDownImage and then shared by every drop-down picture.
        /// </summary>
        private Image dropDownImage = null;

        private MenuItem selectedMenuItem;
        private WebGridTable table;
        private ColumnSetDesignerEventArgs designerEventArgs;
        private WebGridColumnSetCollection columnSets;
        private Control container;
        private Control removedControl;
        private int rowCount;
        private int previousRowCount;
        /// <summary>
        /// currentColumnSet and currentRowLayout refer to the selection, while workingColumnSet and
        /// workingRowLayout are scratch values that many methods overwrite, so no value stored in
        /// the working fields survives a later call.
        /// </summary>
        private WebGridColumnSet currentColumnSet;
        private WebGridColumnSet workingColumnSet;
        private WebGridRowLayout currentRowLayout;
        private WebGridRowLayout workingRowLayout;
        /// <summary>
        /// Cell at the far end of the span being changed; the span handlers size the spanning
        /// button from its Ordinal and SpanOffset.
        /// </summary>
        private WebGridRowLayout lastSpannedRowLayout;
        private Button selectedButton;
        private Button headerButton;
        private Button selectedRowLayoutButton;
        private Button workingButton;
        private PictureBox dropDownPicture;
        private Label resizeHandle;
        private Label resizeLine;
        private int totalWidth;
        private int spanLimit;
        private int currentRowIndex;
        private int currentColIndex;
        /// <summary>
        /// Header height shared by every set; it starts at 20 and only a header resize in
        /// ResizeRows changes it.
        /// </summary>
        private int headerHeight;
        /// <summary>
        /// Last mouse offset from the resize handle during a drag, applied as the size delta on
        /// MouseUp.
        /// </summary>
        private int resizeOffsetX;
        private int resizeOffsetY;

        /// <summary>
        /// Backing delegates for the explicit event accessors below; the On... methods invoke them
        /// only when they are not null.
        /// </summary>
        private ColumnSetDesignerUIEventHandler columnSetHeaderClicked;
        private ColumnSetDesignerUIEventHandler rowLayoutClicked;
        private EventHandler columnSetPropertyChanged;
        private EventHandler rowLayoutPropertyChanged;

        /// <summary>
        /// Raised after a header click has made a set the selection; the arguments carry the header
        /// button.
        /// </summary>
        public event ColumnSetDesignerUIEventHandler ColumnSetHeaderClicked
        {
            add { columnSetHeaderClicked += value; }
            remove { columnSetHeaderClicked -= value; }
        }

        /// <summary>
        /// Raised after a cell click, and after a column member is chosen from the menu; the
        /// arguments carry the cell button.
        /// </summary>
        public event ColumnSetDesignerUIEventHandler RowLayoutClicked
        {
            add { rowLayoutClicked += value; }
            remove { rowLayoutClicked -= value; }
        }

        /// <summary>
        /// Raised at the end of every ArrangeColumnSet and for each property change of a column
        /// set.
        /// </summary>
        public event EventHandler ColumnSetPropertyChanged
        {
            add { columnSetPropertyChanged += value; }
            remove { columnSetPropertyChanged -= value; }
        }

        public event EventHandler RowLayoutPropertyChanged
        {
            add { rowLayoutPropertyChanged += value; }
            remove { rowLayoutPropertyChanged -= value; }
        }

        /// <summary>
        /// The container must hold only column set buttons, because later code casts each of its
        /// controls to Button and each Tag to WebGridColumnSet.
        /// </summary>
        public ColumnSetDesignerUI(Control container, WebGridTable wTable)
        {
            this.container = container;
            table = wTable;
            // The header height is set before InitializeDesigner so that anything built there sees
            // 20.
            headerHeight = 20;
            InitializeDesigner();
        }

        /// <summary>
        /// Loads the embedded drop-down GIF once and caches it.
        /// </summary>
        internal Image DropDownImage
        {
            get
            {
                if (dropDownImage == null)
                {
                    System.IO.Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("NorroRa.WebUI.WebGrid.wg_prexp.gif");
                    // GDI+ needs the stream kept open while an image read from it is in use;
                    // copying into a new Bitmap removes that need so the stream can be closed.
                    using (Image loaded = Image.FromStream(stream))
                        dropDownImage = new Bitmap(loaded);
                    stream.Close();
                }
                return dropDownImage;
            }
        }

        /// <summary>
        /// Returns the copy made by LoadColumnSets, not the collection passed to it, so edits reach
        /// the caller only through this property.
        /// </summary>
        public WebGridColumnSetCollection CSCollection
        {
            get { return columnSets; }
        }

        public Control Container
        {
            get { return container; }
        }

        public ColumnVisibility CSHeader
        {
            get { return csHeader; }
            // A change is pushed to every set's HeaderVisibility; an equal value does nothing.
            set
            {
                if (csHeader != value)
                {
                    csHeader = value;
                    // selectedButton and workingColumnSet serve as loop variables, so after the
                    // loop both refer to the last set in the container.
                    foreach (Control control in container.Controls)
                    {
                        selectedButton = (Button)control;
                        workingColumnSet = (WebGridColumnSet)selectedButton.Tag;
                        workingColumnSet.HeaderVisibility = csHeader;
                    }
                }
            }
        }

        public int CSRowCount
        {
            get { return rowCount; }
            set
            {
                // previousRowCount keeps the old value so the loop knows whether rows were added
                // or removed.
                if (rowCount != value)
                {
                    previousRowCount = rowCount;
                    rowCount = value;
                    foreach (Control control in container.Controls)
                    {
                        workingColumnSet = (WebGridColumnSet)control.Tag;
                        // Growing from 1 to 3 adds rows 1 and 2 to every column in each set;
                        // shrinking from 3 to 1 calls RemoveRowLayouts with 0 and 2, which removes
                        // cells whose RowIndex is above 0 and at most 2.
                        if (rowCount > previousRowCount)
                            AddRowLayouts(control, previousRowCount, rowCount, RowLayoutSpan.Row);
                        else
                            RemoveRowLayouts(control, rowCount - 1, previousRowCount - 1, RowLayoutSpan.Row);
                        // ArrangeColumnSet is given the control being updated, so every set is
                        // rearranged in turn.
                        ArrangeColumnSet(control);
                        // Buttons are repositioned after each set is arranged, so positions
                        // reflect the widths known so far.
                        ArrangeColumnSetButtons();
                        RefreshColumnSetButton(control);
                    }
                }
            }
        }

        /// <summary>
        /// Selects the last set in container order; with an empty container the index is -1 and
        /// SelectColumn ignores it.
        /// </summary>
        internal void SelectLastColumn()
        {
            SelectColumn(container.Controls.Count - 1);
        }

        /// <summary>
        /// Out-of-range indexes are ignored; otherwise the set at that container index becomes
        /// selected and is the only control painted with selectedColor.
        /// </summary>
        internal void SelectColumn(int index)
        {
            if (index >= container.Controls.Count || index < 0)
                return;
            selectedButton = (Button)container.Controls[index];
            selectedButton.Select();
            Button header = null;
            // With headers shown, the header is taken to be the set button's first child; with
            // headers hidden headerButton becomes null, so caption handlers do nothing.
            if (csHeader == ColumnVisibility.Yes)
                header = (Button)selectedButton.Controls[0];
            headerButton = header;
            foreach (Control control in container.Controls)
            {
                foreach (Control child in control.Controls)
                    child.BackColor = normalColor;
                if (control != selectedButton)
                    control.BackColor = normalColor;
                else
                    control.BackColor = selectedColor;
            }
            // The selected cell button is cleared but currentRowLayout is left as it was.
            selectedRowLayoutButton = null;
            currentColumnSet = (WebGridColumnSet)selectedButton.Tag;
        }

        /// <summary>
        /// Loads a copy of source as the working collection, seeds rowHeights, and builds each set
        /// while isLoading is true.
        /// </summary>
        internal void LoadColumnSets(WebGridColumnSetCollection source)
        {
            WebGridColumnSetCollection collection = new WebGridColumnSetCollection();
            collection.CopyFrom(source);
            collection.OwnerTable = table;
            columnSets = collection;
            // rowCount must already hold the number of rows; the heights come from column 0 of the
            // first set, and rowHeights is appended to here, not cleared, since ResetColumnSets
            // clears it.
            for (int i = 0; i < rowCount; i++)
            {
                WebGridRowLayout rowLayout = collection[0].FindLayout(i, 0);
                rowHeights.Add(rowLayout.Height);
            }
            isLoading = true;
            // isLoading is true only around these calls, so any row layout building they do reuses
            // stored layouts; each set is then arranged through whatever selectedButton refers to
            // after SelectColumnSet.
            foreach (WebGridColumnSet columnSet in columnSets)
            {
                SelectColumnSet(columnSet);
                ArrangeColumnSet(selectedButton);
                ArrangeColumnSetButtons();
            }
            isLoading = false;
        }

        /// <summary>
        /// Passes null to AddColumnSet, the same entry point SelectColumnSet uses with a set.
        /// </summary>
        internal void DeselectColumnSet()
        {
            AddColumnSet(null);
        }

        internal void SelectColumnSet(WebGridColumnSet columnSet)
        {
            AddColumnSet(columnSet);
        }

        /// <summary>
        /// Tries "ColumnSet" plus the set's Position and, if that name is taken, counts up from
        /// Position + 1; with Position 2 and ColumnSet2 and ColumnSet3 already in use, the result
        /// is ColumnSet4.
        /// </summary>
        private string GetUniqueColumnSetName(WebGridColumnSet columnSet)
        {
            string name = "ColumnSet" + columnSet.Position.ToString();
            if (columnSets.GetNamedItem(name) == null)
                return name;
            int index = columnSet.Position + 1;
            name = "ColumnSet" + index.ToString();
            while (columnSets.GetNamedItem(name) != null)
            {
                index++;
                name = "ColumnSet" + index.ToString();
            }
            return name;
        }

        /// <summary>
        /// Removes the set found by FindSelectedButton, so nothing happens unless some set or cell
        /// is painted selectedColor.
        /// </summary>
        internal void RemoveSelectedColumn()
        {
            FindSelectedButton();
            if (selectedButton == null)
                return;
            workingColumnSet = (WebGridColumnSet)selectedButton.Tag;
            // Menu items for the set's column members are re-enabled before the set leaves the
            // model, so those members can be placed again.
            ReleaseColumnMembers(workingColumnSet);
            columnSets.Remove(workingColumnSet);
            container.Controls.Remove(selectedButton);
            // Re-packs the remaining sets from the left with one-pixel overlap, including hidden
            // ones; widths 101 and 201 give lefts 0 and 100.
            for (int i = 0; i < container.Controls.Count; i++)
            {
                if (i == 0)
                    container.Controls[i].Left = 0;
                else
                    container.Controls[i].Left = container.Controls[i - 1].Left + container.Controls[i - 1].Width - 1;
            }
        }

        /// <summary>
        /// Clears the buttons, the model, rowHeights and the header height, and frees every menu
        /// item, leaving an empty designer.
        /// </summary>
        internal void ResetColumnSets()
        {
            container.Controls.Clear();
            columnSets.Clear();
            headerHeight = 20;
            rowHeights.Clear();
            ResetMenuItems();
        }

        /// <summary>
        /// Needs selectedButton set; each cell of the selected set loses its member, name and
        /// spans, goes back to its base width, and takes its height from rowHeights for its row.
        /// </summary>
        internal void ClearRowLayouts()
        {
            workingColumnSet = (WebGridColumnSet)selectedButton.Tag;
            foreach (Control control in selectedButton.Controls)
            {
                // Children that are not cells, such as the header, are skipped.
                if (!(control.Tag is WebGridRowLayout))
                    continue;
                currentRowLayout = (WebGridRowLayout)control.Tag;
                currentRowLayout.ColumnMember = string.Empty;
                currentRowLayout.Name = string.Empty;
                currentRowLayout.RowSpanCount = 1;
                currentRowLayout.ColSpanCount = 1;
                currentRowLayout.Spanned = RowLayoutSpan.None;
                control.Text = "";
                currentRowLayout.WidthValue = currentRowLayout.BaseWidth;
                control.Width = currentRowLayout.WidthValue;
                control.Height = Convert.ToInt32(rowHeights[currentRowLayout.RowIndex]);
                // Current and base height are both set to the new control height, so a later span
                // or resize starts from matching values.
                currentRowLayout.HeightValue = currentRowLayout.BaseHeight = control.Height;
                control.BackColor = normalColor;
            }
            ArrangeColumnSet(selectedButton);
        }

        /// <summary>
        /// Re-enables and unchecks the first menu item whose text matches; null, empty or unmatched
        /// text changes nothing.
        /// </summary>
        private void EnableMenuItem(string text)
        {
            if (text == null || text == "")
                return;
            foreach (MenuItem item in columnMenu.MenuItems)
            {
                if (item.Text == text)
                {
                    item.Enabled = true;
                    item.Checked = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Frees the menu item of every column member in the set's layout field.
        /// </summary>
        private void ReleaseColumnMembers(WebGridColumnSet columnSet)
        {
            foreach (WebGridRowLayout rowLayout in columnSet.layout)
                EnableMenuItem(rowLayout.ColumnMemberName);
        }

        private void ResetMenuItems()
        {
            foreach (MenuItem item in columnMenu.MenuItems)
            {
                item.Enabled = true;
                item.Checked = false;
            }
        }

        /// <summary>
        /// Total width is the last set's right edge minus 1, matching the one-pixel overlap; a last
        /// set with Left 200 and Width 101 gives 300, and an empty container gives 0.
        /// </summary>
        private void CalculateTotalWidth()
        {
            int count = Container.Controls.Count;
            if (count <= 0)
            {
                totalWidth = 0;
                return;
            }
            Control last = container.Controls[container.Controls.Count - 1];
            totalWidth = last.Width + last.Left - 1;
        }

        /// <summary>
        /// Recovers the selection from colors: the first set in container order that is painted
        /// selectedColor, or has a child painted so, becomes selectedButton, and null when none is.
        /// </summary>
        internal void FindSelectedButton()
        {
            selectedButton = null;
            foreach (Control control in container.Controls)
            {
                if (control.BackColor == selectedColor)
                {
                    selectedButton = (Button)control;
                    break;
                }
                foreach (Control child in control.Controls)
                {
                    if (child.BackColor == selectedColor)
                    {
                        selectedButton = (Button)control;
                        break;
                    }
                }
                if (selectedButton != null)
                    break;
            }
        }

        /// <summary>
        /// Returns the cell button whose Tag is currentRowLayout, or null when currentRowLayout is
        /// null or no cell in any set holds it.
        /// </summary>
        internal Button FindRowLayoutButton()
        {
            selectedRowLayoutButton = null;
            if (currentRowLayout != null)
            {
                foreach (Control control in container.Controls)
                {
                    foreach (Control child in control.Controls)
                    {
                        if (child.Tag == currentRowLayout)
                        {
                            selectedRowLayoutButton = (Button)child;
                            break;
                        }
                    }
                }
            }
            return selectedRowLayoutButton;
        }

        /// <summary>
        /// Marks each affected cell as covered in spanMode and returns through total the sum of
        /// their current sizes, which the caller adds to the spanning cell; each cell then drops
        /// back to its base size.
        /// </summary>
        private void ApplySpan(RowLayoutSpan spanMode, ref int total)
        {
            total = 0;
            for (int i = 0; i < affectedButtons.Count; i++)
            {
                workingButton = (Button)affectedButtons[i];
                workingRowLayout = (WebGridRowLayout)workingButton.Tag;
                // A cell's column member is cleared only when it is first marked in this mode,
                // since a covered cell can't show a member.
                if (workingRowLayout.Spanned != spanMode)
                {
                    workingRowLayout.ColumnMember = string.Empty;
                    workingRowLayout.Spanned = spanMode;
                }
                if (spanMode == RowLayoutSpan.Row)
                {
                    // Cells with heights 20 and 25 give total 45 and each cell's HeightValue is
                    // reset to its BaseHeight.
                    total += workingRowLayout.HeightValue;
                    workingRowLayout.HeightValue = workingRowLayout.BaseHeight;
                }
                else
                {
                    total += workingRowLayout.WidthValue;
                    workingRowLayout.WidthValue = workingRowLayout.BaseWidth;
                }
            }
        }

        /// <summary>
        /// Unmarks each affected cell and returns through total the sum of their current sizes,
        /// which the caller subtracts from the spanning cell; the released cells keep their sizes.
        /// </summary>
        private void ReleaseSpan(RowLayoutSpan spanMode, ref int total)
        {
            total = 0;
            foreach (object item in affectedButtons)
            {
                workingButton = (Button)item;
                workingRowLayout = (WebGridRowLayout)workingButton.Tag;
                workingRowLayout.Spanned = RowLayoutSpan.None;
                if (spanMode == RowLayoutSpan.Row)
                    total += workingRowLayout.HeightValue;
                else
                    total += workingRowLayout.WidthValue;
            }
        }

        /// <summary>
        /// Positions every child of one set button from the model and sizes the set button, then
        /// raises both change events on every call.
        /// </summary>
        private void ArrangeColumnSet(Control button)
        {
            workingColumnSet = (WebGridColumnSet)button.Tag;
            int width = 0;
            int height = 0;
            foreach (Control control in button.Controls)
            {
                if (control.Tag is WebGridRowLayout)
                {
                    workingRowLayout = (WebGridRowLayout)control.Tag;
                    // Column 0 sits at 0; any other column starts at the sum of row-0 base widths
                    // to its left minus ColIndex, one pixel of overlap per boundary, so with two
                    // 100-wide columns column 1 has Left 99; the value is also stored in Ordinal.
                    if (workingRowLayout.ColIndex == 0)
                        control.Left = workingRowLayout.Ordinal = 0;
                    else
                        control.Left = workingRowLayout.Ordinal = GetColumnLeft(workingColumnSet, workingRowLayout.ColIndex) - workingRowLayout.ColIndex;
                    // Top is the header height plus the base heights above, minus RowIndex and 1,
                    // stored in SpanOffset; with a visible 20-pixel header row 0 gets Top 19.
                    control.Top = workingRowLayout.SpanOffset = GetRowTop(workingColumnSet, workingRowLayout.RowIndex) - workingRowLayout.RowIndex - 1;
                    // Size includes any span; in the ui mode the width takes off the overlap
                    // pixels.
                    control.Width = GetSpannedWidth(workingColumnSet, workingRowLayout, "ui");
                    control.Height = GetSpannedHeight(workingColumnSet, workingRowLayout, "ui");
                    // The set's width comes from row 0 and its height from column 0, so those
                    // cells set the set's size.
                    if (workingRowLayout.RowIndex == 0)
                        width += workingRowLayout.BaseWidth;
                    if (workingRowLayout.ColIndex == 0)
                        height += workingRowLayout.BaseHeight;
                }
                else
                {
                    // Any child that is not a cell is taken as the header button and is counted in
                    // the height only while the set's header is visible.
                    headerButton = (Button)control;
                    if (workingColumnSet.HeaderVisibility == ColumnVisibility.Yes)
                    {
                        control.Visible = true;
                        height += control.Height;
                    }
                    else
                    {
                        control.Visible = false;
                    }
                }
            }
            // Overlaps are taken off the button: two 100-wide columns give 200 - 2 + 1 = 199, and
            // two 20-high rows under a 20-high header give 60 - 2 = 58.
            button.Width = width - workingColumnSet.columnCount + 1;
            button.Height = height - rowCount;
            workingColumnSet.width = width;
            workingColumnSet.heightUnit = height;
            OnColumnSetPropertyChanged(EventArgs.Empty);
            OnRowLayoutPropertyChanged(EventArgs.Empty);
        }

        /// <summary>
        /// With two or more sets, each visible set after the first is placed one pixel left of the
        /// previous visible set's right edge; hidden sets are skipped and do not move the edge, and
        /// the first set keeps its own Left.
        /// </summary>
        private void ArrangeColumnSetButtons()
        {
            if (container.Controls.Count > 1)
            {
                int left;
                // When the first set is hidden the running edge starts at 0 instead of its right
                // edge.
                if (!container.Controls[0].Visible)
                    left = 0;
                else
                    left = container.Controls[0].Left + container.Controls[0].Width;
                for (int i = 1; i < container.Controls.Count; i++)
                {
                    Control control = container.Controls[i];
                    if (control.Visible)
                    {
                        control.Left = left - 1;
                        left = control.Left + control.Width;
                    }
                }
            }
        }

        /// <summary>
        /// Adds cells to one set: Column mode adds columns start to end-1 across all rows, and Row
        /// mode adds rows start to end-1 across all columns.
        /// </summary>
        private void AddRowLayouts(Control button, int start, int end, RowLayoutSpan spanMode)
        {
            workingColumnSet = (WebGridColumnSet)button.Tag;
            int rowStart, rowEnd, colStart, colEnd;
            if (spanMode == RowLayoutSpan.Column)
            {
                rowStart = 0;
                rowEnd = rowCount;
                colStart = start;
                colEnd = end;
            }
            else
            {
                rowStart = start;
                rowEnd = end;
                colStart = 0;
                colEnd = workingColumnSet.columnCount;
            }
            for (int row = rowStart; row < rowEnd; row++)
            {
                for (int col = colStart; col < colEnd; col++)
                {
                    // While loading, the layout already stored for this position is reused;
                    // otherwise a new one is made with this row and column.
                    if (isLoading)
                    {
                        workingRowLayout = workingColumnSet.FindLayout(row, col);
                    }
                    else
                    {
                        workingRowLayout = new WebGridRowLayout();
                        workingRowLayout.Row = row;
                        workingRowLayout.Col = col;
                    }
                    // Handlers are attached to every layout this method touches, loaded or new.
                    workingRowLayout.ColSpanBeforeChanged += new RowLayoutSpanEventHandler(RowLayout_ColSpanBeforeChanged);
                    workingRowLayout.RowSpanBeforeChanged += new RowLayoutSpanEventHandler(RowLayout_RowSpanBeforeChanged);
                    workingRowLayout.ColSpanChanged += new RowLayoutSpanEventHandler(RowLayout_ColSpanChanged);
                    workingRowLayout.RowSpanChanged += new RowLayoutSpanEventHandler(RowLayout_RowSpanChanged);
                    workingRowLayout.ColumnMemberChanged += new EventHandler(RowLayout_ColumnMemberChanged);
                    workingRowLayout.PropertyChanged += new EventHandler(RowLayout_PropertyChanged);
                    workingRowLayout.WidthChanged += new EventHandler(RowLayout_WidthChanged);
                    workingRowLayout.HeightChanged += new EventHandler(RowLayout_HeightChanged);

                    workingButton = new Button();
                    // Position is computed from cells already in Layout, and because rows form the
                    // outer loop a new cell below row 0 can read the cell just added above it.
                    workingButton.Left = workingRowLayout.Ordinal = GetColumnLeft(workingColumnSet, col) - col;
                    workingButton.Top = workingRowLayout.SpanOffset = GetRowTop(workingColumnSet, row) - row - 1;
                    if (isLoading)
                    {
                        workingButton.Width = workingRowLayout.BaseWidth = workingRowLayout.Width;
                        ApplyColumnMember(workingButton, workingRowLayout);
                    }
                    else
                    {
                        // A new row-0 cell is 100 wide; a lower cell copies the base width of the
                        // cell above it in the same column, and 0 if none is found.
                        int width = row == 0 ? 100 : GetRowLayoutBaseWidth(workingColumnSet, row - 1, col);
                        workingRowLayout.WidthValue = width;
                        workingButton.Width = workingRowLayout.BaseWidth = width;
                    }
                    if (useRowHeightCache)
                    {
                        if (isLoading)
                        {
                            int height = workingRowLayout.Height;
                            workingRowLayout.BaseHeight = height;
                            workingButton.Height = height;
                        }
                        else
                        {
                            workingButton.Height = workingRowLayout.BaseHeight = workingRowLayout.HeightValue = Convert.ToInt32(rowHeights[row]);
                        }
                    }
                    else
                    {
                        // Column 0 starts 20 high; any other column copies the base height of the
                        // cell to its left in the same row, and 0 if none is found.
                        int height = col == 0 ? 20 : GetRowLayoutBaseHeight(workingColumnSet, row, col - 1);
                        workingRowLayout.HeightValue = height;
                        workingButton.Height = workingRowLayout.BaseHeight = height;
                        if (spanMode == RowLayoutSpan.Row)
                            rowHeights.Add(20);
                    }

                    workingButton.Tag = workingRowLayout;
                    workingButton.Dock = DockStyle.None;
                    workingButton.Click += new EventHandler(RowLayout_Click);
                    workingButton.ContextMenu = columnMenu;
                    workingButton.FlatStyle = FlatStyle.Popup;
                    workingButton.TextAlign = ContentAlignment.MiddleCenter;

                    // The drop-down picture is 16 wide, 4 shorter than the cell, 20 pixels from
                    // its right edge and anchored right so it follows width changes; clicking it
                    // opens the column menu for this cell.
                    dropDownPicture = new PictureBox();
                    dropDownPicture.Image = DropDownImage;
                    dropDownPicture.SizeMode = PictureBoxSizeMode.CenterImage;
                    dropDownPicture.Size = new Size(16, workingButton.Height - 4);
                    dropDownPicture.Cursor = Cursors.Hand;
                    dropDownPicture.Click += new EventHandler(DropDownPicture_Click);
                    dropDownPicture.Name = "picDropDown";
                    dropDownPicture.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
                    dropDownPicture.Location = new Point(workingButton.Width - 20, 2);
                    workingButton.Controls.Add(dropDownPicture);

                    AddResizer(workingButton, global::Orientation.Vertical);
                    AddResizer(workingButton, global::Orientation.Horizontal);
                    // Only new layouts join the set's Layout; loaded ones are already there.
                    if (!isLoading)
                        workingColumnSet.Layout.Add(workingRowLayout);
                    button.Controls.Add(workingButton);
                }
            }
        }

        /// <summary>
        /// Removes cells whose row or column index is above start and at most end, start being the
        /// last index kept; spans ending inside that range are cut back first.
        /// </summary>
        private void RemoveRowLayouts(Control button, int start, int end, RowLayoutSpan spanMode)
        {
            workingColumnSet = (WebGridColumnSet)button.Tag;
            int rowStart, rowEnd, colStart, colEnd;
            if (spanMode == RowLayoutSpan.Column)
            {
                rowStart = 0;
                rowEnd = rowCount;
                colStart = start;
                colEnd = end;
            }
            else
            {
                rowStart = start;
                rowEnd = end;
                colStart = 0;
                colEnd = workingColumnSet.columnCount;
            }
            affectedButtons.Clear();
            foreach (Control control in button.Controls)
            {
                if (!(control.Tag is WebGridRowLayout))
                    continue;
                workingRowLayout = (WebGridRowLayout)control.Tag;
                if (spanMode == RowLayoutSpan.Column)
                {
                    if (workingRowLayout.ColSpanCount > 1)
                    {
                        // spanEnd is one past the last covered index; with columns going from 4 to
                        // 2 (start 1, end 3), a column-0 cell spanning 3 has spanEnd 3, so it is
                        // cut to span 2 and its width recomputed.
                        int spanEnd = workingRowLayout.ColIndex + workingRowLayout.ColSpanCount;
                        if (colStart < spanEnd && spanEnd <= colEnd)
                        {
                            // The span keeps the cells from its own column up to colStart.
                            workingRowLayout.ColSpanCount = colStart - workingRowLayout.ColIndex + 1;
                            workingRowLayout.WidthValue = GetSpannedWidth(workingColumnSet, workingRowLayout, null);
                        }
                    }
                    // Column count 4 to 2 removes the cells with ColIndex 2 and 3.
                    if (colStart < workingRowLayout.ColIndex && workingRowLayout.ColIndex <= colEnd)
                        affectedButtons.Add(control);
                }
                else
                {
                    if (workingRowLayout.RowSpanCount > 1)
                    {
                        int spanEnd = workingRowLayout.RowIndex + workingRowLayout.RowSpanCount;
                        if (rowStart < spanEnd && spanEnd <= rowEnd)
                        {
                            // The span keeps the cells from its own row up to rowStart.
                            workingRowLayout.RowSpanCount = rowStart - workingRowLayout.RowIndex + 1;
                            workingRowLayout.HeightValue = GetSpannedHeight(workingColumnSet, workingRowLayout, null);
                        }
                    }
                    if (rowStart < workingRowLayout.RowIndex && workingRowLayout.RowIndex <= rowEnd)
                        affectedButtons.Add(control);
                }
            }
            // Each removed cell loses its column member before leaving the model and its set
            // button.
            foreach (object item in affectedButtons)
            {
                removedControl = (Control)item;
                WebGridRowLayout rowLayout = (WebGridRowLayout)removedControl.Tag;
                rowLayout.ColumnMember = "";
                workingColumnSet.Layout.Remove(rowLayout);
                button.Controls.Remove(removedControl);
            }
        }

        /// <summary>
        /// With colIndex -1 the set's width plus delta is shared evenly across columns; otherwise
        /// delta is added to the cells of column colIndex only.
        /// </summary>
        private void ResizeColumns(Control button, double delta, int colIndex)
        {
            workingColumnSet = (WebGridColumnSet)button.Tag;
            double columnWidth;
            if (colIndex == -1)
                columnWidth = (workingColumnSet.width.Value + delta) / workingColumnSet.columnCount;
            else
                columnWidth = workingColumnSet.width.Value / workingColumnSet.columnCount + delta;
            // Math.Round uses banker's rounding by default, so 225 over 2 columns gives 112.5 and
            // rounds to 112.
            int baseWidth = Convert.ToInt32(Math.Round(columnWidth));
            foreach (WebGridRowLayout rowLayout in workingColumnSet.Layout)
            {
                if (colIndex == -1)
                {
                    // A width of 200 across 2 columns with delta 50 gives 125 per column, and a
                    // cell spanning 2 becomes 250.
                    rowLayout.WidthValue = baseWidth * rowLayout.ColSpanCount;
                    rowLayout.BaseWidth = baseWidth;
                }
                else if (colIndex == rowLayout.ColIndex)
                {
                    rowLayout.WidthValue += Convert.ToInt32(delta);
                    rowLayout.BaseWidth = rowLayout.BaseWidth + Convert.ToInt32(delta);
                }
            }
        }

        /// <summary>
        /// rowIndex -1 resizes the header, -2 shares the set's height evenly across rows, and any
        /// other value adds delta to that row only.
        /// </summary>
        private void ResizeRows(Control button, double delta, int rowIndex)
        {
            workingColumnSet = (WebGridColumnSet)button.Tag;
            if (rowIndex == -1)
            {
                // The first child tagged with a WebGridColumnSet grows by delta, and its height
                // becomes the set's height and the shared headerHeight.
                foreach (Control control in button.Controls)
                {
                    if (!(control.Tag is WebGridColumnSet))
                        continue;
                    WebGridColumnSet columnSet = (WebGridColumnSet)control.Tag;
                    control.Height = control.Height + Convert.ToInt32(delta);
                    columnSet.height = control.Height;
                    headerHeight = control.Height;
                    break;
                }
                return;
            }
            // The header height is taken off only when the designer's csHeader is Yes; a height of
            // 60 plus 10 with a 20 header over 2 rows gives 25 per row.
            double totalHeight = workingColumnSet.heightUnit.Value + delta;
            int header = csHeader == ColumnVisibility.Yes ? headerHeight : 0;
            double rowHeight = (totalHeight - header) / rowCount;
            int baseHeight = Convert.ToInt32(Math.Round(rowHeight));
            foreach (WebGridRowLayout rowLayout in workingColumnSet.Layout)
            {
                if (rowIndex == -2)
                {
                    rowLayout.HeightValue = baseHeight * rowLayout.RowSpanCount;
                    rowLayout.BaseHeight = baseHeight;
                }
                else if (rowIndex == rowLayout.RowIndex)
                {
                    rowLayout.HeightValue = rowLayout.HeightValue + Convert.ToInt32(delta);
                    rowLayout.BaseHeight += Convert.ToInt32(delta);
                    // The row's new base height is recorded in rowHeights so rows rebuilt later
                    // keep it.
                    rowHeights[rowIndex] = rowLayout.BaseHeight;
                }
            }
        }

        /// <summary>
        /// Sums row-0 widths minus one pixel per cell plus one; two 100-wide cells give 199.
        /// </summary>
        private int GetColumnSetWidth(WebGridColumnSet columnSet)
        {
            int width = 0;
            int count = 0;
            for (int i = 0; i < columnSet.Layout.Count; i++)
            {
                if (columnSet.Layout[i].Row == 0)
                {
                    width += columnSet.Layout[i].WidthValue;
                    count++;
                }
            }
            return width - count + 1;
        }

        /// <summary>
        /// An unspanned cell returns its WidthValue; a spanned one adds the WidthValue of the
        /// covered cells in its row to its own BaseWidth.
        /// </summary>
        private int GetSpannedWidth(WebGridColumnSet columnSet, WebGridRowLayout layout, string mode)
        {
            if (layout.ColSpanCount == 1)
                return layout.WidthValue;
            int width = 0;
            foreach (WebGridRowLayout item in columnSet.Layout)
            {
                if (item.ColIndex > layout.ColIndex && item.ColIndex < layout.ColIndex + layout.ColSpanCount && item.RowIndex == layout.RowIndex)
                    width += item.WidthValue;
            }
            // A null mode gives the model width; a column-0 cell spanning 2 with base 100 and a
            // 100-wide neighbour gives 200, and the ui mode subtracts ColIndex + 1 to give 199.
            if (mode == null)
                return width + layout.BaseWidth;
            return width + layout.BaseWidth - (layout.ColIndex + 1);
        }

        /// <summary>
        /// Adds the covered cells' HeightValue in the same column to the cell's BaseHeight; mode
        /// does not change the result here.
        /// </summary>
        private int GetSpannedHeight(WebGridColumnSet columnSet, WebGridRowLayout layout, string mode)
        {
            if (layout.RowSpanCount == 1)
                return layout.HeightValue;
            int height = 0;
            foreach (WebGridRowLayout item in columnSet.Layout)
            {
                if (item.RowIndex > layout.RowIndex && item.RowIndex < layout.RowIndex + layout.RowSpanCount && item.ColIndex == layout.ColIndex)
                    height += item.HeightValue;
            }
            return height + layout.BaseHeight;
        }

        /// <summary>
        /// Sums column-0 heights minus one pixel per cell.
        /// </summary>
        private int GetColumnSetHeight(WebGridColumnSet columnSet)
        {
            int height = 0;
            int count = 0;
            for (int i = 0; i < columnSet.Layout.Count; i++)
            {
                if (columnSet.Layout[i].ColIndex == 0)
                {
                    height += columnSet.Layout[i].HeightValue;
                    count++;
                }
            }
            return height - count;
        }

        /// <summary>
        /// Column positions come only from row-0 base widths, so every row lines up with row 0;
        /// callers subtract the overlap.
        /// </summary>
        private int GetColumnLeft(WebGridColumnSet columnSet, int colIndex)
        {
            int left = 0;
            foreach (WebGridRowLayout rowLayout in columnSet.Layout)
            {
                if (rowLayout.RowIndex == 0 && rowLayout.ColIndex < colIndex)
                    left += rowLayout.BaseWidth;
            }
            return left;
        }

        /// <summary>
        /// The header offset depends on this set's HeaderVisibility, while headerHeight itself is
        /// shared by all sets.
        /// </summary>
        private int GetRowTop(WebGridColumnSet columnSet, int rowIndex)
        {
            int top = 0;
            foreach (WebGridRowLayout rowLayout in columnSet.Layout)
            {
                if (rowLayout.ColIndex == 0 && rowLayout.RowIndex < rowIndex)
                    top += rowLayout.BaseHeight;
            }
            return top + (columnSet.HeaderVisibility == ColumnVisibility.Yes ? headerHeight : 0);
        }

        /// <summary>
        /// Returns the base width of the cell at that row and column, or 0 when there is none;
        /// AddRowLayouts uses it to size new cells.
        /// </summary>
        private int GetRowLayoutBaseWidth(WebGridColumnSet columnSet, int rowIndex, int colIndex)
        {
            int width = 0;
            foreach (WebGridRowLayout rowLayout in columnSet.Layout)
            {
                if (rowLayout.RowIndex == rowIndex && rowLayout.ColIndex == colIndex)
                {
                    width = rowLayout.BaseWidth;
                    break;
                }
            }
            return width;
        }

        private int GetRowLayoutBaseHeight(WebGridColumnSet columnSet, int rowIndex, int colIndex)
        {
            int height = 0;
            foreach (WebGridRowLayout rowLayout in columnSet.Layout)
            {
                if (rowLayout.RowIndex == rowIndex && rowLayout.ColIndex == colIndex)
                {
                    height = rowLayout.BaseHeight;
                    break;
                }
            }
            return height;
        }

        protected void OnColumnSetHeaderClicked(ColumnSetDesignerEventArgs e)
        {
            if (columnSetHeaderClicked != null)
                columnSetHeaderClicked(this, e);
        }

        protected void OnRowLayoutClicked(ColumnSetDesignerEventArgs e)
        {
            if (rowLayoutClicked != null)
                rowLayoutClicked(this, e);
        }

        protected void OnColumnSetPropertyChanged(EventArgs e)
        {
            if (columnSetPropertyChanged != null)
                columnSetPropertyChanged(this, e);
        }

        protected void OnRowLayoutPropertyChanged(EventArgs e)
        {
            if (rowLayoutPropertyChanged != null)
                rowLayoutPropertyChanged(this, e);
        }

        /// <summary>
        /// Makes the header's set the selection: the set and all its children are painted
        /// selectedColor and every other set is painted normalColor, with layout suspended while
        /// colors change.
        /// </summary>
        private void ColumnSetHeader_Click(object sender, EventArgs e)
        {
            Control parent = ((Button)sender).Parent;
            container.SuspendLayout();
            foreach (Control control in container.Controls)
            {
                foreach (Control child in control.Controls)
                    child.BackColor = normalColor;
                if (control == parent)
                    control.BackColor = selectedColor;
                else
                    control.BackColor = normalColor;
            }
            container.ResumeLayout();
            selectedButton = (Button)parent;
            foreach (Control child in parent.Controls)
                child.BackColor = selectedColor;
            selectedButton.Select();
            headerButton = (Button)sender;
            // A header click clears the selected cell but not currentRowLayout.
            selectedRowLayoutButton = null;
            currentColumnSet = (WebGridColumnSet)selectedButton.Tag;
            designerEventArgs = new ColumnSetDesignerEventArgs((Button)sender);
            OnColumnSetHeaderClicked(designerEventArgs);
        }

        /// <summary>
        /// Makes the clicked cell the only control painted selectedColor; its set stays
        /// normalColor, but FindSelectedButton still finds it through the child.
        /// </summary>
        private void RowLayout_Click(object sender, EventArgs e)
        {
            Control button = (Control)sender;
            Control parent = button.Parent;
            parent.BackColor = normalColor;
            foreach (Control control in container.Controls)
            {
                foreach (Control child in control.Controls)
                {
                    if (button == child)
                        child.BackColor = selectedColor;
                    else
                        child.BackColor = normalColor;
                }
                control.BackColor = normalColor;
            }
            selectedRowLayoutButton = (Button)button;
            selectedButton = (Button)selectedRowLayoutButton.Parent;
            // currentColumnSet is not updated here; the column span handler re-reads it from
            // selectedButton.
            currentRowLayout = (WebGridRowLayout)selectedRowLayoutButton.Tag;
            designerEventArgs = new ColumnSetDesignerEventArgs((Button)sender);
            OnRowLayoutClicked(designerEventArgs);
        }

        /// <summary>
        /// Resizes the selected cell after its column span changes, working from currentRowLayout
        /// and selectedRowLayoutButton rather than the sender, and does nothing when no cell is
        /// selected or the span runs past the last column.
        /// </summary>
        private void RowLayout_ColSpanChanged(object sender, SpanEventArgs e)
        {
            if (selectedRowLayoutButton == null)
                return;
            currentColumnSet = (WebGridColumnSet)selectedButton.Tag;
            spanLimit = currentColumnSet.columnCount;
            currentColIndex = currentRowLayout.ColIndex;
            currentRowIndex = currentRowLayout.RowIndex;
            if (currentColIndex + currentRowLayout.ColSpanCount > spanLimit)
                return;
            int lastColumn = currentColIndex + currentRowLayout.ColSpanCount - 1;
            affectedButtons.Clear();
            foreach (Control control in selectedButton.Controls)
            {
                if (!(control.Tag is WebGridRowLayout))
                    continue;
                workingButton = (Button)control;
                workingRowLayout = workingButton.Tag as WebGridRowLayout;
                // Only cells in the same row to the right of the current cell are candidates.
                if (selectedRowLayoutButton != control && currentColIndex < workingRowLayout.ColIndex && currentRowIndex == workingRowLayout.RowIndex)
                {
                    // Growing picks cells newly inside the span that are not already covered;
                    // shrinking picks cells between the new and previous span ends.
                    bool expanding = workingRowLayout.ColIndex < currentColIndex + currentRowLayout.ColSpanCount
                        && currentRowLayout.ColSpanCount > currentRowLayout.PreviousColSpan
                        && workingRowLayout.Spanned == RowLayoutSpan.None;
                    bool shrinking = currentColIndex + currentRowLayout.ColSpanCount <= workingRowLayout.ColIndex
                        && workingRowLayout.ColIndex < currentColIndex + currentRowLayout.PreviousColSpan
                        && currentRowLayout.ColSpanCount < currentRowLayout.PreviousColSpan;
                    if (expanding || shrinking)
                    {
                        // Every picked cell must have the current cell's height; otherwise the
                        // list is cleared and an exception stops the change.
                        if (selectedRowLayoutButton.Height != workingButton.Height)
                        {
                            affectedButtons.Clear();
                            throw new Exception("Cannot expand column  with different RowLayout dimension !");
                        }
                        affectedButtons.Add(workingButton);
                    }
                }
                // The cell at the new last column is recorded; with a span of 1 this is the
                // current cell itself.
                if (workingRowLayout.ColIndex == lastColumn && workingRowLayout.RowIndex == currentRowIndex)
                    lastSpannedRowLayout = workingRowLayout;
            }
            int total = 0;
            // Span 1 to 2 at column 0 with a 100-wide neighbour adds 100 to WidthValue, and the
            // button becomes neighbour Ordinal 99 + 100 - 0 = 199 wide; an equal span releases
            // nothing, so total is 0.
            if (currentRowLayout.ColSpanCount <= currentRowLayout.PreviousColSpan)
            {
                ReleaseSpan(RowLayoutSpan.Column, ref total);
                currentRowLayout.WidthValue -= total;
            }
            else
            {
                ApplySpan(RowLayoutSpan.Column, ref total);
                currentRowLayout.WidthValue = currentRowLayout.WidthValue + total;
            }
            selectedRowLayoutButton.Width = lastSpannedRowLayout.Ordinal + lastSpannedRowLayout.BaseWidth - currentRowLayout.Ordinal;
        }

        /// <summary>
        /// Handles a row span change the same way, with rowCount as the limit and width as the
        /// dimension that must match.
        /// </summary>
        private void RowLayout_RowSpanChanged(object sender, SpanEventArgs e)
        {
            if (selectedRowLayoutButton == null)
                return;
            spanLimit = rowCount;
            currentRowIndex = currentRowLayout.RowIndex;
            currentColIndex = currentRowLayout.ColIndex;
            if (currentRowIndex + currentRowLayout.RowSpanCount > spanLimit)
                return;
            int lastRow = currentRowIndex + currentRowLayout.RowSpanCount - 1;
            affectedButtons.Clear();
            foreach (Control control in selectedButton.Controls)
            {
                if (!(control.Tag is WebGridRowLayout))
                    continue;
                workingButton = (Button)control;
                workingRowLayout = workingButton.Tag as WebGridRowLayout;
                if (selectedRowLayoutButton != control && currentRowIndex < workingRowLayout.RowIndex && currentColIndex == workingRowLayout.ColIndex)
                {
                    bool expanding = workingRowLayout.RowIndex < currentRowIndex + currentRowLayout.RowSpanCount
                        && currentRowLayout.RowSpanCount > currentRowLayout.PreviousRowSpan
                        && workingRowLayout.Spanned == RowLayoutSpan.None;
                    bool shrinking = currentRowIndex + currentRowLayout.RowSpanCount <= workingRowLayout.RowIndex
                        && workingRowLayout.RowIndex < currentRowIndex + currentRowLayout.PreviousRowSpan
                        && currentRowLayout.RowSpanCount < currentRowLayout.PreviousRowSpan;
                    if (expanding || shrinking)
                    {
                        if (selectedRowLayoutButton.Width != workingButton.Width)
                        {
                            affectedButtons.Clear();
                            throw new Exception("Cannot expand row  with different RowLayout dimension !");
                        }
                        affectedButtons.Add(workingButton);
                    }
                }
                if (workingRowLayout.RowIndex == lastRow && workingRowLayout.ColIndex == currentColIndex)
                    lastSpannedRowLayout = workingRowLayout;
            }
            int total = 0;
            if (currentRowLayout.RowSpanCount <= currentRowLayout.PreviousRowSpan)
            {
                ReleaseSpan(RowLayoutSpan.Row, ref total);
                currentRowLayout.HeightValue -= total;
            }
            else
            {
                ApplySpan(RowLayoutSpan.Row, ref total);
                currentRowLayout.HeightValue += total;
            }
            // Height runs from the current cell's top to the bottom of the last covered cell,
            // measured with SpanOffset.
            selectedRowLayoutButton.Height = lastSpannedRowLayout.SpanOffset + lastSpannedRowLayout.BaseHeight - currentRowLayout.SpanOffset;
        }

        /// <summary>
        /// Shows the selected set's caption on headerButton, which is null while headers are
        /// hidden.
        /// </summary>
        private void ColumnSet_CaptionChanged(object sender, EventArgs e)
        {
            if (headerButton != null)
                headerButton.Text = currentColumnSet.Caption;
        }

        private void ColumnSet_CaptionImageChanged(object sender, EventArgs e)
        {
            // The image is put on the header button of the selected set; nothing is shown while
            // the header is hidden.
            if (headerButton == null)
                return;
            if (currentColumnSet.CaptionImage != null && currentColumnSet.CaptionImage != "")
            {
                // A non-empty caption image is read as a file path, and the text is moved right to
                // make room; Image.FromFile throws when the file can't be read.
                headerButton.Image = Image.FromFile(currentColumnSet.CaptionImage);
                headerButton.TextAlign = ContentAlignment.MiddleRight;
            }
            else
            {
                headerButton.Image = null;
                headerButton.TextAlign = ContentAlignment.MiddleCenter;
            }
        }

        /// <summary>
        /// A count of 0 is undone before throwing; otherwise columns are added or removed, then the
        /// selected set and all set positions are rearranged.
        /// </summary>
        private void ColumnSet_ColumnCountChanged(object sender, EventArgs e)
        {
            if (currentColumnSet.columnCount == 0)
            {
                currentColumnSet.columnCount = currentColumnSet.previousColumnCount;
                throw new Exception("Column count can't be 0.");
            }
            // Equal counts take the add branch with an empty range; going from 4 to 2 removes
            // columns 2 and 3 through RemoveRowLayouts with 1 and 3.
            if (currentColumnSet.previousColumnCount <= currentColumnSet.columnCount)
                AddRowLayouts(selectedButton, currentColumnSet.previousColumnCount, currentColumnSet.columnCount, RowLayoutSpan.Column);
            else
                RemoveRowLayouts(selectedButton, currentColumnSet.columnCount - 1, currentColumnSet.previousColumnCount - 1, RowLayoutSpan.Column);
            ArrangeColumnSet(selectedButton);
            ArrangeColumnSetButtons();
        }

        private void ColumnSet_LayoutChanged(object sender, EventArgs e)
        {
            ArrangeColumnSet(selectedButton);
        }

        /// <summary>
        /// Mirrors the selected set's Visible onto its button and repacks; ArrangeColumnSetButtons
        /// skips hidden sets.
        /// </summary>
        private void ColumnSet_VisibleChanged(object sender, EventArgs e)
        {
            if (selectedButton != null)
            {
                currentColumnSet = (WebGridColumnSet)selectedButton.Tag;
                selectedButton.Visible = currentColumnSet.Visible;
                ArrangeColumnSetButtons();
            }
        }

        private void RowLayout_ColSpanBeforeChanged(object sender, SpanEventArgs e)
        {
            // Rejects a column span longer than the columns from the current cell to the last;
            // with 3 columns a cell in column 1 accepts up to 2.
            if (e.NewValue > currentColumnSet.columnCount || currentColumnSet.columnCount - currentRowLayout.ColIndex - 1 < e.NewValue - 1)
                throw new Exception("Invalid value !");
        }

        private void RowLayout_RowSpanBeforeChanged(object sender, SpanEventArgs e)
        {
            // Accepts a row span only when it fits between the current cell's row and the last
            // row.
            if (e.NewValue <= rowCount && rowCount - currentRowLayout.RowIndex - 1 >= e.NewValue - 1)
                return;
            throw new Exception("Invalid value !");
        }

        /// <summary>
        /// Works from the sender; when the sender is the selected cell it shows the new member as
        /// the cell's text.
        /// </summary>
        private void RowLayout_ColumnMemberChanged(object sender, EventArgs e)
        {
            WebGridRowLayout rowLayout = (WebGridRowLayout)sender;
            if (selectedRowLayoutButton != null && selectedRowLayoutButton.Tag == rowLayout)
                selectedRowLayoutButton.Text = rowLayout.ColumnMemberName;
            // The previous member's menu item is re-enabled and unchecked so it can be chosen
            // again.
            if (rowLayout.PreviousColumnMember != "" && rowLayout.PreviousColumnMember != null)
            {
                MenuItem item = FindMenuItem(rowLayout.PreviousColumnMember);
                item.Enabled = true;
                item.Checked = false;
            }
            // When the member is cleared, the previous member is also passed to EnableMenuItem,
            // which ignores null or empty text.
            if (rowLayout.ColumnMemberName == string.Empty || rowLayout.ColumnMemberName == null)
                EnableMenuItem(rowLayout.PreviousColumnMember);
        }

        private void ColumnSet_PropertyChanged(object sender, EventArgs e)
        {
            OnColumnSetPropertyChanged(EventArgs.Empty);
        }

        private void RowLayout_PropertyChanged(object sender, EventArgs e)
        {
            OnRowLayoutPropertyChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Selects the picture's cell first so currentRowLayout is that cell, then opens the column
        /// menu at the cell's bottom-left corner.
        /// </summary>
        private void DropDownPicture_Click(object sender, EventArgs e)
        {
            Control picture = (Control)sender;
            RowLayout_Click(picture.Parent, EventArgs.Empty);
            columnMenu.Show(picture.Parent, new Point(0, picture.Parent.Height));
        }

        private void MenuItem_Click(object sender, EventArgs e)
        {
            selectedMenuItem = (MenuItem)sender;
            // A menu opened by right-clicking a cell applies to that cell.
            if (columnMenu.SourceControl is Button && columnMenu.SourceControl.Tag is WebGridRowLayout)
                RowLayout_Click(columnMenu.SourceControl, EventArgs.Empty);
            // "(none)" clears the current cell's member and returns without raising
            // RowLayoutClicked.
            if (selectedMenuItem.Text == "(none)")
            {
                currentRowLayout.ColumnMember = "";
                return;
            }
            // A checked item is already used by some cell and can't be placed twice.
            if (selectedMenuItem.Checked)
                return;
            // The item is checked and disabled before the member is assigned, marking it as taken.
            selectedMenuItem.Checked = true;
            selectedMenuItem.Enabled = false;
            currentRowLayout.ColumnMember = selectedMenuItem.Text;
            designerEventArgs = new ColumnSetDesignerEventArgs(selectedRowLayoutButton);
            OnRowLayoutClicked(designerEventArgs);
        }

        /// <summary>
        /// Used while loading to show a stored member on its cell and mark that member's menu item
        /// as taken.
        /// </summary>
        private void ApplyColumnMember(Button button, WebGridRowLayout rowLayout)
        {
            if (rowLayout.ColumnMember != "")
            {
                button.Text = rowLayout.ColumnMember;
                MenuItem item = FindMenuItem(rowLayout.ColumnMember);
                item.Enabled = false;
                item.Checked = true;
            }
        }

        /// <summary>
        /// Returns the first menu item with exactly this text, or null.
        /// </summary>
        private MenuItem FindMenuItem(string text)
        {
            foreach (MenuItem item in columnMenu.MenuItems)
            {
                if (item.Text == text)
                    return item;
            }
            return null;
        }

        /// <summary>
        /// Starts a width drag from a handle on a cell or header: a one-pixel black line is placed
        /// at the parent's right edge in container coordinates, and that cell or set is selected.
        /// </summary>
        private void VerticalResizer_MouseDown(object sender, MouseEventArgs e)
        {
            if (isResizing)
                return;
            isResizing = true;
            resizeLine = new Label();
            resizeLine.Width = 1;
            resizeLine.BackColor = Color.Black;
            resizeHandle = (Label)sender;
            resizeLine.Left = resizeHandle.Parent.Left + resizeHandle.Parent.Width;
            workingButton = (Button)((Control)sender).Parent;
            resizeLine.Left = resizeLine.Left + workingButton.Parent.Left;
            if (workingButton.Tag is WebGridRowLayout)
            {
                // For a cell the line starts below the header when headers are shown; for a header
                // it covers the whole container height.
                resizeLine.Height = container.Height - (csHeader == ColumnVisibility.Yes ? headerHeight : 0);
                resizeLine.Top = csHeader == ColumnVisibility.Yes ? headerHeight : 0;
                RowLayout_Click(workingButton, EventArgs.Empty);
            }
            else
            {
                resizeLine.Height = container.Height;
                resizeLine.Top = 0;
                ColumnSetHeader_Click(workingButton, EventArgs.Empty);
            }
            container.Controls.Add(resizeLine);
            resizeLine.BringToFront();
            // Resetting the offset makes a MouseUp with no move apply a delta of 0.
            resizeOffsetX = 0;
        }

        private void VerticalResizer_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isResizing || resizeLine == null)
                return;
            resizeHandle = (Label)sender;
            // Moves that would drag past the parent's left edge are ignored; for a parent 100
            // wide, e.X of -101 is dropped.
            if (resizeHandle.Parent.Width + e.X <= -1)
                return;
            resizeOffsetX = e.X;
            int left;
            // For a cell the line follows the cell's right edge; for a header it follows the set's
            // right edge.
            if (resizeHandle.Parent.Tag is WebGridRowLayout)
                left = resizeHandle.Parent.Left + resizeHandle.Parent.Width + resizeHandle.Parent.Parent.Left;
            else
                left = resizeHandle.Parent.Parent.Left + resizeHandle.Parent.Parent.Width;
            resizeLine.Left = left + resizeOffsetX - 1;
        }

        private void VerticalResizer_MouseUp(object sender, MouseEventArgs e)
        {
            if (!isResizing)
                return;
            isResizing = false;
            container.Controls.Remove(resizeLine);
            resizeLine = null;
            selectedRowLayoutButton = (Button)((Control)sender).Parent;
            resizeHandle = (Label)sender;
            // Column -1 means the whole set when the handle is on a header; for a cell the last
            // column of its span is resized, so a column-0 cell spanning 2 dragged by 30 widens
            // column 1 by 30.
            int column = -1;
            if (resizeHandle.Parent.Tag is WebGridRowLayout)
            {
                workingRowLayout = (WebGridRowLayout)resizeHandle.Parent.Tag;
                column = workingRowLayout.ColIndex + workingRowLayout.ColSpanCount - 1;
            }
            ResizeColumns(resizeHandle.Parent.Parent, resizeOffsetX, column);
            ArrangeColumnSet(resizeHandle.Parent.Parent);
            ArrangeColumnSetButtons();
        }

        /// <summary>
        /// The set's width already holds its new value, so a delta of 0 spreads it evenly across
        /// its columns.
        /// </summary>
        private void ColumnSet_WidthChanged(object sender, EventArgs e)
        {
            ResizeColumns(selectedButton, 0d, -1);
            ArrangeColumnSet(selectedButton);
            ArrangeColumnSetButtons();
        }

        /// <summary>
        /// The cell's WidthValue has already changed, so only its BaseWidth takes the delta; every
        /// other cell in its column gets the delta on both values, so 100 to 130 widens the whole
        /// column to 130.
        /// </summary>
        private void RowLayout_WidthChanged(object sender, EventArgs e)
        {
            int delta = currentRowLayout.WidthValue - currentRowLayout.PreviousWidth;
            currentRowLayout.BaseWidth += delta;
            foreach (WebGridRowLayout rowLayout in currentColumnSet.Layout)
            {
                if (rowLayout.ColIndex != currentRowLayout.ColIndex || rowLayout == currentRowLayout)
                    continue;
                rowLayout.WidthValue = rowLayout.WidthValue + delta;
                rowLayout.BaseWidth += delta;
            }
            ArrangeColumnSet(selectedButton);
            ArrangeColumnSetButtons();
        }

        /// <summary>
        /// Starts a height drag: a one-pixel black line spans the container at the bottom edge of
        /// the handle's parent, and that cell or set is selected.
        /// </summary>
        private void HorizontalResizer_MouseDown(object sender, MouseEventArgs e)
        {
            if (isResizing)
                return;
            isResizing = true;
            resizeLine = new Label();
            resizeLine.Height = 1;
            resizeLine.BackColor = Color.Black;
            resizeLine.Left = 0;
            resizeLine.Width = container.Width;
            workingButton = (Button)((Control)sender).Parent;
            resizeLine.Top = workingButton.Top + workingButton.Height + workingButton.Parent.Top;
            if (workingButton.Tag is WebGridRowLayout)
                RowLayout_Click(workingButton, EventArgs.Empty);
            else
                ColumnSetHeader_Click(workingButton, EventArgs.Empty);
            container.Controls.Add(resizeLine);
            resizeLine.BringToFront();
            resizeOffsetY = 0;
        }

        private void HorizontalResizer_MouseMove(object sender, MouseEventArgs e)
        {
            if (!isResizing || resizeLine == null)
                return;
            resizeHandle = (Label)sender;
            if (resizeHandle.Parent.Height + e.Y <= -1)
                return;
            resizeOffsetY = e.Y;
            int top = resizeHandle.Parent.Top + resizeHandle.Parent.Height + resizeHandle.Parent.Parent.Top;
            resizeLine.Top = top + resizeOffsetY - 1;
        }

        /// <summary>
        /// Row -1 means the header; for a cell the last row of its span is resized, and the change
        /// is applied to every set so rows stay aligned across sets.
        /// </summary>
        private void HorizontalResizer_MouseUp(object sender, MouseEventArgs e)
        {
            if (!isResizing)
                return;
            isResizing = false;
            container.Controls.Remove(resizeLine);
            resizeLine = null;
            selectedRowLayoutButton = (Button)((Control)sender).Parent;
            resizeHandle = (Label)sender;
            int row = -1;
            if (resizeHandle.Parent.Tag is WebGridRowLayout)
            {
                workingRowLayout = (WebGridRowLayout)resizeHandle.Parent.Tag;
                row = workingRowLayout.RowIndex + workingRowLayout.RowSpanCount - 1;
            }
            foreach (Control control in container.Controls)
            {
                ResizeRows(control, resizeOffsetY, row);
                ArrangeColumnSet(control);
            }
        }

        /// <summary>
        /// The selected set already holds its new height, so it redistributes with 0 while every
        /// other set gets the delta; going from 60 to 80 with a 20 header and 2 rows makes each row
        /// 40 in every set.
        /// </summary>
        private void ColumnSet_HeightChanged(object sender, EventArgs e)
        {
            double delta = currentColumnSet.heightUnit.Value - currentColumnSet.previousHeight.Value;
            foreach (Control control in container.Controls)
            {
                if (control != selectedButton)
                    ResizeRows(control, delta, -2);
                else
                    ResizeRows(control, 0d, -2);
                ArrangeColumnSet(control);
            }
        }

        /// <summary>
        /// PreviousHeight is moved up so the next change is measured from here, and the new height
        /// is stored in rowHeights for this row.
        /// </summary>
        private void RowLayout_HeightChanged(object sender, EventArgs e)
        {
            int delta = currentRowLayout.HeightValue - currentRowLayout.PreviousHeight;
            currentRowLayout.PreviousHeight = currentRowLayout.HeightValue;
            currentRowLayout.BaseHeight += delta;
            rowHeights[currentRowLayout.RowIndex] = currentRowLayout.HeightValue;
            // Cells in the same row of every set get the same delta, keeping rows aligned across
            // sets, and each set is then rearranged.
            foreach (Control control in container.Controls)
            {
                workingColumnSet = (WebGridColumnSet)control.Tag;
                foreach (WebGridRowLayout rowLayout in workingColumnSet.Layout)
                {
                    if (rowLayout.RowIndex != currentRowLayout.RowIndex || rowLayout == currentRowLayout)
                        continue;
                    rowLayout.HeightValue += delta;
                    rowLayout.BaseHeight = rowLayout.BaseHeight + delta;
                }
                ArrangeColumnSet(control);
            }
        }
    }
}
