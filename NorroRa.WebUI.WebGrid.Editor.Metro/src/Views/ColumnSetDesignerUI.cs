/*
 * Builds and edits the column sets of a WebGridTable on a WinForms surface. Each column set is a
 * Button placed left to right in the container control; it holds an optional header button and one
 * button per row-layout cell, in a grid of csRowCount rows by columnCount columns. Every button
 * keeps its model object in Tag, so clicks and model events both reach the WebGridColumnSet or
 * WebGridRowLayout through it. Positions are worked out in logical units from each cell's
 * defaultLeft, defaultTop, defaultWidth and defaultHeight, then turned into pixels with
 * ScaleFactor. The shared fields btnContainer, btn, rl and cs hold the current selection, and the
 * model event handlers act on them rather than on the sender, so a cell or header must be selected
 * before its spans or sizes change. arrRLHeight keeps one height per row so that every column set
 * lines up its rows.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using NorroRa.WebUI.WebGrid.Win.UI;
using NorroRa.WebUI.WebGrid;
using Unit = System.Web.UI.WebControls.Unit;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Views
{
	#region ColumnSetDesignerUI Class

	public class ColumnSetDesignerUI
	{
		#region Private Variables

		/// <summary>
		/// Backing delegates for the four public events; the explicit add and remove accessors
		/// below combine into and remove from these fields.
		/// </summary>
		private ColumnSetDesignerUIEventHandler _ColumnSetHeaderClickedEvent;
		private ColumnSetDesignerUIEventHandler _RowLayoutClickedEvent;
		private EventHandler _ColumnSetPropertyChangedEvent;
		private EventHandler _RowLayoutPropertyChangedEvent;

		/// <summary>
		/// Scratch reference, reused while the context menu is built and set to the clicked item in
		/// itm_Click.
		/// </summary>
		private MenuItem itm;

		/// <summary>
		/// One context menu shared by every cell button. A checked, disabled item marks a column
		/// that is already assigned to some cell, so each column can be placed once.
		/// </summary>
		private ContextMenu cMenu = new ContextMenu();

		private WebGridTable wTbl;
		private ColumnSetDesignerEventArgs eArgs;
		/// <summary>
		/// Working collection of column sets. LoadColumnSets replaces it with a new collection
		/// filled through CopyFrom, and _AddColumnSet creates it on first use.
		/// </summary>
		private WebGridColumnSetCollection csCollection;

		/// <summary>
		/// Parent control whose children are read as column-set buttons in left-to-right order.
		/// Layout code casts each child to Button and reads its Tag as a WebGridColumnSet.
		/// </summary>
		private Control container;
		/// <summary>
		/// Visible by default; decides whether _AddColumnSet creates a header button and whether
		/// the header height is added to tops and heights.
		/// </summary>
		private ColumnVisibility csHeader = ColumnVisibility.Visible;
		private Control cTemp;
		/// <summary>
		/// Number of rows that every column set has. It starts at 0, and _AddColumnSet builds
		/// nothing while it is 0, so it must be set before column sets are added or loaded.
		/// </summary>
		private int csRowCount;
		/// <summary>
		/// Previous row count, kept by the CSRowCount setter to decide between adding and removing
		/// rows and to bound the range.
		/// </summary>
		private int oldCSRowCount;
		/// <summary>
		/// Active column set, read by the handlers of column-set and row-layout events.
		/// </summary>
		private WebGridColumnSet cs;
		/// <summary>
		/// Scratch column set that most layout methods overwrite on entry, so its value is not
		/// meaningful between calls.
		/// </summary>
		private WebGridColumnSet csTemp;

		/// <summary>
		/// Active row layout, set by btn_Click; the span, size and column-member handlers act on
		/// it.
		/// </summary>
		private WebGridRowLayout rl;
		private WebGridRowLayout rlTemp;
		/// <summary>
		/// rlTemp1 ends up as the last cell covered by a span and gives the right or bottom edge
		/// for sizing the spanning button.
		/// </summary>
		private WebGridRowLayout rlTemp1;
		/// <summary>
		/// Buttons collected by a span change or a removal, for HideRowLayout, ShowRowLayout or the
		/// removal pass. The list below holds one height per row index, shared by all column sets.
		/// </summary>
		private ArrayList arrRL = new ArrayList();
		// ArrayList to store RowLayout height
		private ArrayList arrRLHeight = new ArrayList();

		/// <summary>
		/// The active column-set button. Many event handlers resize or rebuild whatever this field
		/// points to.
		/// </summary>
		private Button btnContainer;
		private Button btnHeader;
		/// <summary>
		/// The active cell button. It is null while a header is selected, and then the span
		/// handlers do nothing.
		/// </summary>
		private Button btn;
		private Button btnTemp;
		private PictureBox picDropDown;
		private Label lblResize;
		/// <summary>
		/// lblResize is the 3-pixel grip last created or dragged; lblResizing is the 1-pixel black
		/// guide line shown in the container during a drag.
		/// </summary>
		private Label lblResizing;
		/// <summary>
		/// Set on mouse down and cleared on mouse up, so only one drag runs at a time.
		/// </summary>
		private bool isResizing;
		/// <summary>
		/// True only while _AddColumnSet builds the cells of a new set, so that AddRowLayout takes
		/// row heights from arrRLHeight instead of from neighbouring cells.
		/// </summary>
		private bool isNewCS = false;

		/// <summary>
		/// Selection is recorded only as this back color. GetActiveContainer finds the active set
		/// by comparing against it, so both must use the same value.
		/// </summary>
		internal Color highlightColor = Color.FromArgb(182, 202, 234);
		internal Color transparentColor = System.Drawing.Color.White;

		private Image dropDownImage;

		/// <summary>
		/// Left position for the next column set, computed by SetNewCSPosition.
		/// </summary>
		private int csX;

		/// <summary>
		/// Scratch values for the span handlers: the column or row count that a span may not pass,
		/// and the selected cell's position.
		/// </summary>
		private int maxLevel;
		private int row;
		private int col;

		/// <summary>
		/// Header height in logical units, starting at 20. It is shared by all column sets and is
		/// overwritten by a loaded set's HeaderHeight and by dragging a header's bottom grip.
		/// </summary>
		private int defaultHeight;
		/// <summary>
		/// Pixel offset of the last accepted mouse position relative to the grip; mouse up applies
		/// it as a width or height change.
		/// </summary>
		private int x, y;
		/// <summary>
		/// True during LoadColumnSets. AddRowLayout then reuses each set's existing row layouts
		/// rather than creating new ones, and does not add them to Layout again.
		/// </summary>
		private bool IsLoadingCS = false;

		#endregion

		#region Constructors

		public ColumnSetDesignerUI(Control container, WebGridTable wTable)
		{
			this.container = container;
			this.wTbl = wTable;
			this.defaultHeight = 20;
			// The menu is built once here from the table's current columns, so it lists the
			// columns the table has at construction.
			this.CreateContextMenuItem();
		}

		#endregion

		#region Internal & Public Properties

		/// <summary>
		/// Defaults to (0, 0), which makes every pixel size 0, so it must be set before any column
		/// set is added.
		/// </summary>
		internal SizeF ScaleFactor { get; set; }

		internal Image DropDownImage
		{
			get
			{
				// Loaded once from the embedded resource. The image is copied into a Bitmap
				// because Image.FromStream needs its stream to stay open for the image's lifetime,
				// and the stream is closed right after.
				if (dropDownImage == null)
				{
					System.IO.Stream s = typeof(WebGrid).Assembly.GetManifestResourceStream("NorroRa.WebUI.WebGrid.wg_prexp.gif");
					using (Image img = Image.FromStream(s))
						dropDownImage = new Bitmap(img);
					s.Close();
				}
				return dropDownImage;
			}
		}

		public WebGridColumnSetCollection CSCollection
		{
			get { return this.csCollection; }
		}

		public Control Container
		{
			get { return this.container; }
		}

		/// <summary>
		/// Specifies whether the CS header is visible or not.
		/// </summary>
		public ColumnVisibility CSHeader
		{
			get { return this.csHeader; }
			set
			{
				// btnContainer is set to each set before HeaderVisible changes, so a
				// HeaderVisibleChanged handler raised by that assignment rearranges that same set.
				// Afterwards btnContainer is left on the last set.
				if (this.csHeader != value)
				{
					this.csHeader = value;
					foreach (Control c in this.container.Controls)
					{
						this.btnContainer = (Button)c;
						csTemp = (WebGridColumnSet)btnContainer.Tag;
						csTemp.HeaderVisible = this.csHeader;
					}
				}
			}
		}

		/// <summary>
		/// Set or return the count of RowLayout of a ColumnSet
		/// </summary>
		public int CSRowCount
		{
			set
			{
				// Every column set gets the change, not only the active one. For example, going
				// from 2 to 4 adds rows 2 and 3 across all columns, and going from 4 to 2 calls
				// RemoveRowLayout(cont, 1, 3), which removes rows 2 and 3. Each set is then laid
				// out again, the sets are repositioned and the set's height is recomputed.
				if (this.csRowCount != value)
				{
					oldCSRowCount = this.csRowCount;
					this.csRowCount = value;
					foreach (Control cont in this.container.Controls)
					{
						csTemp = (WebGridColumnSet)cont.Tag;
						if (this.csRowCount > oldCSRowCount)
						{
							// Rows are added to each column set, not only to the active one.
							this.AddRowLayout(cont, this.oldCSRowCount, this.csRowCount, RowLayoutSpan.RowBound);
						}
						else
						{
							this.RemoveRowLayout(cont, this.csRowCount - 1, this.oldCSRowCount - 1, RowLayoutSpan.RowBound);
						}
						this.ReArrangeRowLayout(cont);
						this.ReArrangeCS();
						this.CalcCSHeight(cont);
					}
				}
			}
			get { return this.csRowCount; }
		}

		#endregion

		#region Internal Methods

		internal void SetActiveNewColumnSet()
		{
			// _AddColumnSet appends the new set's button last, so the last child is the newest
			// set.
			SetActiveColumnSet(this.container.Controls.Count - 1);
		}

		/// <summary>
		/// An index out of range is ignored. When headers are visible, Controls[0] is the header
		/// because _AddColumnSet adds the header before the cells. btn is cleared, so span events
		/// are ignored until a cell is clicked.
		/// </summary>
		internal void SetActiveColumnSet(int index)
		{
			if (index >= this.container.Controls.Count || index < 0)
				return;
			this.btnContainer = (Button)this.container.Controls[index];
			this.btnContainer.Select();
			this.btnHeader = this.csHeader == ColumnVisibility.Visible ? (Button)btnContainer.Controls[0] : null;

			foreach (Control c in this.container.Controls)
			{
				foreach (Control c1 in c.Controls)
				{
					c1.BackColor = this.transparentColor;
				}
				if (c != this.btnContainer)
				{
					c.BackColor = transparentColor;
				}
				else
				{
					c.BackColor = highlightColor;
				}
			}

			this.btn = null;
			this.cs = (WebGridColumnSet)this.btnContainer.Tag;
			
		}

		/// <summary>
		/// Load existing <c>ColumnSet</c> collection.
		/// </summary>
		/// <param name="columnSets">Existing <c>ColumnSet</c> collection.</param>
		internal void LoadColumnSets(WebGridColumnSetCollection columnSets)
		{
			// Works on a new collection bound to this table. Sets with no row layouts are dropped;
			// after a Remove, i-- revisits the index because the items shift down. For example,
			// with [A(empty), B], A is removed, i goes back to 0, and B is checked next.
			WebGridColumnSetCollection tempCsCollection = new WebGridColumnSetCollection();
			tempCsCollection.CopyFrom(columnSets);
			tempCsCollection.setTable(this.wTbl);
			this.csCollection = tempCsCollection;

			int colCount = tempCsCollection.Count;
			for (int i = 0; i < colCount; i++)
			{
				WebGridColumnSet c = tempCsCollection[i];
				if ((c.rowLayout == null) || (c.rowLayout.Count == 0))
				{
					tempCsCollection.Remove(c);
					colCount--;
					i--;
				}
			}
			// If there is no columnSet then return.
			if (tempCsCollection.Count == 0)
				return;

			// Row heights are read from column 0 of the first remaining set for rows 0 to
			// csRowCount-1, so csRowCount must already match the loaded layouts. arrRLHeight is
			// appended to, not replaced; ClearColumnSets is what empties it.
			for (int j = 0; j < this.csRowCount; j++)
			{
				WebGridRowLayout rl = tempCsCollection[0].GetRowLayoutByPosition(j, 0);

				this.arrRLHeight.Add(rl.Height);
			}

			this.IsLoadingCS = true;
			// AddColumnSet leaves btnContainer on the button it just built, so the following
			// layout calls act on that set.
			foreach (WebGridColumnSet c in this.csCollection)
			{
				this.AddColumnSet(c);
				this.ReArrangeRowLayout(this.btnContainer);
				this.ReArrangeCS();
			}
			this.IsLoadingCS = false;

		}

		private int GetPixelWidth(int width)
		{
			// Scales logical units to pixels by multiplying with the width factor converted to an
			// int; with a factor of 1, a width of 100 stays 100.
			return width * Convert.ToInt32(this.ScaleFactor.Width);
		}

		private int GetPixelHeight(int height)
		{
			return height * Convert.ToInt32(this.ScaleFactor.Height);
		}

		#endregion

		#region Add / Remove Column Sets

		/// <summary>
		/// Add a new column set.
		/// </summary>
		internal void AddColumnSet()
		{
			this._AddColumnSet(null);
		}
		/// <summary>
		/// Add a new column set.
		/// </summary>
		internal void AddColumnSet(WebGridColumnSet cs)
		{
			this._AddColumnSet(cs);
		}

		/// <summary>
		/// Throws if there is no container and builds nothing while csRowCount is 0. A null
		/// argument creates a new set that is added to csCollection and named; a passed set is used
		/// as it is and is not added.
		/// </summary>
		internal void _AddColumnSet(WebGridColumnSet _cs)
		{
			if (this.Container == null)
				throw new Exception("Container control doesn't exists !");

			if (this.csCollection == null)
			{
				//use setTable here or it could generate a null pointer when the WebGridColumnLayout tries to use it internally.
				this.csCollection = new WebGridColumnSetCollection();
				this.csCollection.setTable(this.wTbl);
			}

			if (_cs == null) cs = null;

			if (this.csRowCount > 0)
			{
				// Initialize new object of WebGridColumnSet.				
				if (_cs == null)
					cs = new WebGridColumnSet();
				else
					cs = _cs;

				cs.HeaderVisible = this.csHeader;
				cs.table = this.wTbl;

				// Add row heights to the array list. The array stores initial heights
				if (this.csCollection.Count <= 0)
				{
					for (int i = 0; i < this.csRowCount; i++)
						this.arrRLHeight.Add(20);
				}

				// This 'SetNewCSPosition' method recalculate column set new position.				
				this.SetNewCSPosition();

				// Create new Button to hold the column set.
				btnContainer = new Button();
				btnContainer.Tag = cs;
				btnContainer.Left = csX;
				btnContainer.Top = 0;				
				btnContainer.FlatStyle = FlatStyle.Popup;
				btnContainer.TextAlign = ContentAlignment.MiddleCenter;

				// The handlers are subscribed on the set's model. Most of them act on btnContainer
				// and cs, not on the sender.
				cs.CaptionChanged += new EventHandler(cs_CaptionChanged);
				cs.CaptionImageChanged += new EventHandler(cs_CaptionImageChanged);
				cs.ColumnCountChanged += new EventHandler(cs_ColumnCountChanged);
				cs.HeaderVisibleChanged += new EventHandler(cs_HeaderVisibleChanged);
				cs.VisibleChanged += new EventHandler(cs_VisibleChanged);
				cs.PropertyChanged += new EventHandler(cs_PropertyChanged);
				cs.WidthChanged += new EventHandler(cs_WidthChanged);
				cs.HeightChanged += new EventHandler(cs_HeightChanged);

				// If the header is visible then add the header control
				if (csHeader == ColumnVisibility.Visible)
				{
					btnHeader = new Button();
					btnHeader.Tag = cs;
					btnHeader.FlatStyle = FlatStyle.Popup;
					// Set initial height if this columnset is loaded from existing designer code
					if (_cs != null)
						this.defaultHeight = cs.HeaderHeight;
					btnHeader.Height = GetPixelHeight(this.defaultHeight);
					btnHeader.Click += new EventHandler(btnHeader_Click);
					btnHeader.TextAlign = ContentAlignment.MiddleCenter;
					btnHeader.Dock = DockStyle.Top;
					
					// Add resizer
					this.AddResizer(btnHeader, ResizingType.Vertical);
					this.AddResizer(btnHeader, ResizingType.Horizontal);

					btnContainer.Height += btnHeader.Height;
					if (IsLoadingCS)
						btnHeader.Text = cs.Caption;

					btnContainer.Controls.Add(btnHeader);
				}

				// This flag makes AddRowLayout size each cell from arrRLHeight, so the new set's
				// rows line up with the existing sets.
				this.isNewCS = true;

				// ColumnBound from 0 to columnCount builds every row for every column; for
				// example, 2 rows and 3 columns give 6 cell buttons.
				this.AddRowLayout(btnContainer, 0, cs.columnCount, RowLayoutSpan.ColumnBound);

				this.isNewCS = false;

				// Add new column set to column set collection.
				if (_cs == null)
				{
					// The set is added before it is named, because GetUniqueName reads
					// cs.Position.
					this.csCollection.Add(cs);
					cs.Name = this.GetUniqueName(cs);
					cs.Caption = cs.Name;
				}

				// Add new column set to display container.
				this.Container.Controls.Add(this.btnContainer);

				// Recalc column set width
				this.CalcCSWidth(btnContainer);

				// Recalc column set height
				this.CalcCSHeight(btnContainer);
			}
		}

		/// <summary>
		/// Tries "ColumnSet" plus the set's Position, then counts upward until the name is free.
		/// For example, Position 2 with ColumnSet2 and ColumnSet3 taken gives ColumnSet4.
		/// </summary>
		private string GetUniqueName(WebGridColumnSet cs)
		{
			string Name = "ColumnSet" + cs.Position.ToString();
			if (this.csCollection.GetNamedItem(Name) != null)
			{
				int iPos = cs.Position + 1;
				while (true)
				{
					Name = "ColumnSet" + iPos.ToString();
					if (this.csCollection.GetNamedItem(Name) == null)
						break;
					iPos++;
				}
			}
			return Name;
		}

		internal void RemoveActiveColumnSet()
		{
			// Finds the active set by highlight color and does nothing if no set is highlighted.
			this.GetActiveContainer();
			if (this.btnContainer != null)
			{
				csTemp = (WebGridColumnSet)this.btnContainer.Tag;
				// Frees the menu items of the columns used by the removed set, so they can be
				// assigned again.
				this.ClearCSSelectedColumnMember(csTemp);
				this.csCollection.Remove(csTemp);
				this.container.Controls.Remove(this.btnContainer);

				// Re-arrange all column set place.
				for (int j = 0; j < this.container.Controls.Count; j++)
				{
					if (j == 0)
						this.container.Controls[j].Left = 0;
					else
						this.container.Controls[j].Left =
							this.container.Controls[j - 1].Left + this.container.Controls[j - 1].Width - 1;
				}
			}
		}

		internal void ClearColumnSets()
		{
			this.container.Controls.Clear();
			this.csCollection.Clear();

			// Resets the shared header height and the row heights together with the sets, so the
			// next set starts from the defaults.
			this.defaultHeight = 20;
			this.arrRLHeight.Clear();

			this.ClearAllSelectedColumnMember();
		}

		/// <summary>
		/// Acts on the current btnContainer. Every cell loses its member, name and spans; width
		/// goes back to defaultWidth and height to the shared height of its row.
		/// </summary>
		internal void ClearRowLayouts()
		{
			this.csTemp = (WebGridColumnSet)this.btnContainer.Tag;
			foreach (Control c in this.btnContainer.Controls)
			{
				if (c.Tag is WebGridRowLayout)
				{
					this.rl = (WebGridRowLayout)c.Tag;
					this.rl.ColumnMember = string.Empty;
					this.rl.Name = string.Empty;
					rl.rowSpan = 1;
					rl.colSpan = 1;
					rl.Spanned = RowLayoutSpan.None;
					c.Text = "";
					rl.width = rl.defaultWidth;
					c.Width = rl.width;
					c.Height = Convert.ToInt32(arrRLHeight[rl.row]);
					rl.height = rl.defaultHeight = c.Height;
					c.BackColor = transparentColor;
				}
			}
			this.ReArrangeRowLayout(this.btnContainer);
		}

		private void ClearSelectedColumnMember(string colMember)
		{
			// An empty or null member has no menu item to free.
			if (colMember == null || colMember == "")
				return;

			foreach (MenuItem itm in this.cMenu.MenuItems)
			{
				if (itm.Text == colMember)
				{
					itm.Enabled = true;
					itm.Checked = false;
					break;
				}
			}
		}

		/// <summary>
		/// Frees the menu item of each column member used in the set's row layouts.
		/// </summary>
		private void ClearCSSelectedColumnMember(WebGridColumnSet cs1)
		{
			foreach (WebGridRowLayout rl in cs1.rowLayout)
			{
				this.ClearSelectedColumnMember(rl.columnMember);
			}
		}

		private void ClearAllSelectedColumnMember()
		{
			// Frees every column in the menu, used when all column sets are cleared.
			foreach (MenuItem itm in this.cMenu.MenuItems)
			{
				itm.Enabled = true;
				itm.Checked = false;
			}
		}

		#endregion				

		#region Private Methods

		/// <summary>
		/// Vertical means a 3-pixel bar on the right edge that changes width; Horizontal means a
		/// bar on the bottom edge that changes height. For a 100×20 button, the vertical grip sits
		/// at left 96, top 2, height 16. The anchors keep each grip on its edge when the button is
		/// resized.
		/// </summary>
		private void AddResizer(Control ctrl, ResizingType type)
		{
			lblResize = new Label();
			if (type == ResizingType.Vertical)
			{
				lblResize.Width = 3;
				lblResize.Height = ctrl.Height - 4;
				lblResize.Top = 2;
				lblResize.Left = ctrl.Width - 4;
				lblResize.Anchor = AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
				lblResize.Cursor = Cursors.VSplit;
				lblResize.MouseDown += new MouseEventHandler(lblVertResize_MouseDown);
				lblResize.MouseMove += new MouseEventHandler(lblVertResize_MouseMove);
				lblResize.MouseUp += new MouseEventHandler(lblVertResize_MouseUp);
			}
			else
			{
				lblResize.Height = 3;
				lblResize.Width = ctrl.Width - 4;
				lblResize.Top = ctrl.Height - 4;
				lblResize.Left = 2;
				lblResize.Anchor = AnchorStyles.Right | AnchorStyles.Left | AnchorStyles.Bottom;
				lblResize.Cursor = Cursors.HSplit;
				lblResize.MouseDown += new MouseEventHandler(lblHorResize_MouseDown);
				lblResize.MouseMove += new MouseEventHandler(lblHorResize_MouseMove);
				lblResize.MouseUp += new MouseEventHandler(lblHorResize_MouseUp);
			}
			ctrl.Controls.Add(lblResize);
		}

		private void SetNewCSPosition()
		{
			// Next left = last set's left + width - 1, so borders overlap by one pixel; a set at 0
			// with width 100 gives 99.
			if (this.Container.Controls.Count > 0)
				this.csX = this.container.Controls[this.container.Controls.Count - 1].Width
					+ this.container.Controls[this.container.Controls.Count - 1].Left - 1;
			else
				this.csX = 0;
		}

		/// <summary>
		/// A set counts as active when its own back color is the highlight (header selected) or any
		/// child's is (cell selected, which btn_Click signals by the cell alone). The result is
		/// left in btnContainer, and it is null when nothing is highlighted.
		/// </summary>
		internal void GetActiveContainer()
		{
			btnContainer = null;
			foreach (Control c in this.container.Controls)
			{
				if (c.BackColor == this.highlightColor)
				{
					btnContainer = (Button)c;
					break;
				}

				foreach (Control c1 in c.Controls)
				{
					if (c1.BackColor == this.highlightColor)
					{
						btnContainer = (Button)c;
						break;
					}
				}
				if (btnContainer != null)
					break;
			}
		}

		internal Button GetActiveRowLayoutButton()
		{
			// Returns the button whose Tag is the active row layout, or null when no row layout is
			// active.
			this.btn = null;
			if (this.rl != null)
			{
				foreach (Control c in this.container.Controls)
				{
					foreach (Control c1 in c.Controls)
					{
						if (c1.Tag == this.rl)
						{
							this.btn = (Button)c1;
							break;
						}
					}
				}
			}
			return this.btn;
		}

		/// <summary>
		/// Marks each collected cell as absorbed in the given direction, clearing its column member
		/// if its span state changes. It sums their current heights or widths into inc and resets
		/// them to their defaults. For example, absorbing two cells of width 100 gives inc = 200.
		/// </summary>
		private void HideRowLayout(RowLayoutSpan spanned, ref int inc)
		{
			inc = 0;
			for (int i = 0; i < this.arrRL.Count; i++)
			{
				this.btnTemp = (Button)this.arrRL[i];
				this.rlTemp = (WebGridRowLayout)this.btnTemp.Tag;
				if (rlTemp.Spanned != spanned)
				{
					rlTemp.ColumnMember = string.Empty;
					rlTemp.Spanned = spanned;
				}
				if (spanned == RowLayoutSpan.RowBound)
				{
					inc = inc + rlTemp.height;
					rlTemp.height = rlTemp.defaultHeight;
				}
				else
				{
					inc = inc + rlTemp.width;
					rlTemp.width = rlTemp.defaultWidth;
				}
			}
		}

		/// <summary>
		/// Releases each collected cell by setting Spanned back to None, and sums their heights or
		/// widths into inc so the caller can shrink the spanning cell by that amount.
		/// </summary>
		private void ShowRowLayout(RowLayoutSpan spanned, ref int inc)
		{
			inc = 0;
			foreach (Button btnTemp1 in this.arrRL)
			{
				// Get RowLayout
				this.btnTemp = btnTemp1;
				this.rlTemp = (WebGridRowLayout)this.btnTemp.Tag;
				this.rlTemp.Spanned = RowLayoutSpan.None;
				inc = inc + (spanned == RowLayoutSpan.RowBound ? rlTemp.height : rlTemp.width);
			}
		}

		/// <summary>
		/// Places every cell from the model. left = sum of the row-0 widths to its left minus col,
		/// and top = header + the col-0 heights above minus row minus 1, which gives one-pixel
		/// overlaps. For example, with three row-0 cells of width 100, column 2 gets left 198 and
		/// the set gets width 300-3+1 = 298. Raises both property events on every call.
		/// </summary>
		private void ReArrangeRowLayout(Control ctrl1)
		{
			this.csTemp = (WebGridColumnSet)ctrl1.Tag;
			int columnSetWidth = 0;
			int columnSetHeight = 0;		
			foreach (Control ctrl in ctrl1.Controls)
			{
				if (ctrl.Tag is WebGridRowLayout)
				{
					// Get object RowLayout
					rlTemp = (WebGridRowLayout)ctrl.Tag;
					// Assign rowlayout left position and top position
					if (rlTemp.col != 0)
						rlTemp.defaultLeft = GetRLLeft(this.csTemp, rlTemp.col) - rlTemp.col;
					else rlTemp.defaultLeft = 0;
					// For example, with a header of 20 and row 0 at 20, row 1 gets top 40-1-1 =
					// 38.
					rlTemp.defaultTop = GetRLTop(this.csTemp, rlTemp.row) - rlTemp.row - 1;
					ctrl.Left = GetPixelWidth(rlTemp.defaultLeft);
					ctrl.Top = GetPixelHeight(rlTemp.defaultTop);

					// Spanned cells get their combined size here, so a spanning button covers the
					// cells it absorbs.
					ctrl.Width = GetPixelWidth(GetRLWidth(this.csTemp, rlTemp, "ui"));
					ctrl.Height = GetPixelHeight(GetRLHeight(this.csTemp, rlTemp, "ui"));
					if (rlTemp.row == 0)
						columnSetWidth += rlTemp.defaultWidth;
					if (rlTemp.col == 0)
						columnSetHeight += rlTemp.defaultHeight;

				}
				else	// This is ColumnSet header button
				{
					// Any child whose Tag is not a row layout is treated as the header, so a set
					// button must hold only its header and its cells.
					this.btnHeader = (Button)ctrl;
					if (this.csTemp.HeaderVisible == ColumnVisibility.Visible)
					{
						ctrl.Visible = true;
						// A HeaderHeight of 0 falls back to the shared default.
						columnSetHeight += this.csTemp.HeaderHeight == 0 ? this.defaultHeight : this.csTemp.HeaderHeight;
					}
					else
					{
						ctrl.Visible = false;
					}
				}
			}
			ctrl1.Width = GetPixelWidth(columnSetWidth - this.csTemp.columnCount + 1);
			ctrl1.Height = GetPixelHeight(columnSetHeight - this.csRowCount);

			// The model keeps the size without the overlap correction; 300 logical units are
			// stored for a 298-pixel button.
			this.csTemp.width = new Unit(columnSetWidth);
			this.csTemp.height = new Unit(columnSetHeight);

			this.OnColumnSetPropertyChanged(EventArgs.Empty);
			this.OnRowLayoutPropertyChanged(EventArgs.Empty);
		}

		private void ReArrangeCS()
		{
			// Invisible sets are skipped and take no space. Each visible set starts one pixel left
			// of the previous visible set's right edge, and the first set keeps its left.
			if (this.container.Controls.Count > 1)
			{
				int left = this.container.Controls[0].Visible ? this.container.Controls[0].Left + this.container.Controls[0].Width : 0;
				for (int i = 1; i < this.container.Controls.Count; i++)
				{
					if (this.container.Controls[i].Visible)
					{
						this.container.Controls[i].Left = left - 1;
						left = this.container.Controls[i].Left + this.container.Controls[i].Width;
					}
				}
			}
		}

		/// <summary>
		/// ColumnBound adds columns startIdx to endIdx-1 in every row; RowBound adds rows startIdx
		/// to endIdx-1 in every column. Rows are the outer loop, so the cell above and the cell to
		/// the left already exist when they are copied from.
		/// </summary>
		private void AddRowLayout(Control cont, int startIdx, int endIdx, RowLayoutSpan spanned)
		{
			this.csTemp = (WebGridColumnSet)cont.Tag;
			int idx1, idx2, idx3, idx4;
			if (spanned == RowLayoutSpan.ColumnBound)
			{
				idx1 = 0;
				idx2 = this.csRowCount;
				idx3 = startIdx;
				idx4 = endIdx;
			}
			else
			{
				idx1 = startIdx;
				idx2 = endIdx;
				idx3 = 0;
				idx4 = this.csTemp.columnCount;
			}
			for (int i = idx1; i < idx2; i++)
			{
				for (int j = idx3; j < idx4; j++)
				{
					if (this.IsLoadingCS)
					{
						rlTemp = this.csTemp.GetRowLayoutByPosition(i, j);
					}
					else
					{
						rlTemp = new WebGridRowLayout();
						rlTemp.Row = i;
						rlTemp.Col = j;
					}
					rlTemp.ColSpanBeforeChanged += new RowLayoutSpanEventHandler(rl_ColSpanBeforeChanged);
					rlTemp.RowSpanBeforeChanged += new RowLayoutSpanEventHandler(rl_RowSpanBeforeChanged);
					rlTemp.ColSpanChanged += new RowLayoutSpanEventHandler(rl_ColSpanChanged);
					rlTemp.RowSpanChanged += new RowLayoutSpanEventHandler(rl_RowSpanChanged);
					rlTemp.ColumnMemberChanged += new EventHandler(rl_ColumnMemberChanged);
					rlTemp.PropertyChanged += new EventHandler(rlTemp_PropertyChanged);
					rlTemp.WidthChanged += new EventHandler(rlTemp_WidthChanged);
					rlTemp.HeightChanged += new EventHandler(rlTemp_HeightChanged);

					btnTemp = new Button();
					// Computed before the new cell joins Layout; GetRLLeft only counts row-0 cells
					// to the left, and those already exist.
					rlTemp.defaultLeft = GetRLLeft(this.csTemp, j) - j;
					rlTemp.defaultTop = GetRLTop(this.csTemp, i) - i - 1;
					int defWidth = 0;
					int defHeight = 0;
					if (!this.IsLoadingCS)
					{
						// Row-0 cells start at 100; cells in lower rows copy the width of the cell
						// above, which keeps columns aligned.
						defWidth = rlTemp.defaultWidth = rlTemp.width = i != 0 ? GetDefaultRLWidth(this.csTemp, i - 1, j) : 100;
					}
					else
					{
						defWidth = rlTemp.defaultWidth = rlTemp.Width;
						// A loaded cell shows its column member, and that column is marked as
						// taken in the menu.
						this.AssignColumnMember(btnTemp, rlTemp);
					}
					if (!this.isNewCS)
					{
						// Outside a new set, column 0 starts at 20 and the other columns copy the
						// height of the cell to their left in the same row.
						defHeight = rlTemp.defaultHeight = rlTemp.height = j != 0 ? GetDefaultRLHeight(this.csTemp, i, j - 1) : 20;
						if (spanned == RowLayoutSpan.RowBound)
							this.arrRLHeight.Add(20);
					}
					else
					{
						if (this.IsLoadingCS == false)
						{
							// A new set takes the shared row height, so its rows line up with the
							// other sets.
							defHeight = rlTemp.defaultHeight = rlTemp.height = Convert.ToInt32(this.arrRLHeight[i]);
						}
						else
						{
							defHeight = rlTemp.defaultHeight = rlTemp.Height;
						}
					}
					
					btnTemp.Tag = rlTemp;
					btnTemp.Dock = DockStyle.None;
					btnTemp.Click += new EventHandler(btn_Click);
					btnTemp.ContextMenu = this.cMenu;
					btnTemp.FlatStyle = FlatStyle.Popup;
					btnTemp.TextAlign = ContentAlignment.MiddleCenter;
					btnTemp.Left = GetPixelWidth(rlTemp.defaultLeft);
					btnTemp.Top = GetPixelHeight(rlTemp.defaultTop);
					btnTemp.Width = GetPixelWidth(defWidth);
					btnTemp.Height = GetPixelHeight(defHeight);

					this.picDropDown = new PictureBox();
					this.picDropDown.Image = DropDownImage;
					this.picDropDown.SizeMode = PictureBoxSizeMode.CenterImage;
					// The arrow is 16 logical pixels wide and 4 pixels shorter than the cell,
					// placed 4 pixels from the right edge and anchored there.
					this.picDropDown.Size = new Size(16 * (int)this.ScaleFactor.Width, btnTemp.Height - 4);
					this.picDropDown.Cursor = Cursors.Hand;
					this.picDropDown.Click += new EventHandler(picDropDown_Click);
					this.picDropDown.Name = "picDropDown";
					this.picDropDown.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
					this.picDropDown.Location = new Point(btnTemp.Width - this.picDropDown.Size.Width - 4, 2);
					btnTemp.Controls.Add(this.picDropDown);

					// Add resizer
					this.AddResizer(btnTemp, ResizingType.Vertical);
					this.AddResizer(btnTemp, ResizingType.Horizontal);
					
					// Add RowLayout's object to the column set layout.
					if (!this.IsLoadingCS)
					{
						// Only newly created cells are added; loaded cells are already in the
						// set's Layout.
						this.csTemp.Layout.Add(rlTemp);
					}
					cont.Controls.Add(btnTemp);
				}
			}
		}

		/// <summary>
		/// Removes columns or rows with startIdx &lt; index &lt;= endIdx; callers pass newCount-1
		/// and oldCount-1. For example, 4 columns down to 2 gives (1, 3), which removes columns 2
		/// and 3.
		/// </summary>
		private void RemoveRowLayout(Control cont, int startIdx, int endIdx, RowLayoutSpan spanned)
		{
			this.csTemp = (WebGridColumnSet)cont.Tag;
			int idx1, idx2, idx3, idx4;
			if (spanned == RowLayoutSpan.ColumnBound)
			{
				idx1 = 0;
				idx2 = this.csRowCount;
				idx3 = startIdx;
				idx4 = endIdx;
			}
			else
			{
				idx1 = startIdx;
				idx2 = endIdx;
				idx3 = 0;
				idx4 = this.csTemp.columnCount;
			}

			// Cells are collected first and removed in a second pass, so cont.Controls does not
			// change while it is being looped over.
			this.arrRL.Clear();
			foreach (Control c in cont.Controls)
			{
				if (c.Tag is WebGridRowLayout)
				{
					this.rlTemp = (WebGridRowLayout)c.Tag;
					if (spanned == RowLayoutSpan.ColumnBound)
					{
						// Process removing column spanned.
						if (rlTemp.colSpan > 1)
						{
							// A span that ends inside the removed range is cut back to end at
							// startIdx. For example, col 0 with colSpan 3, going from 4 to 2
							// columns: iCol = 3 lies in (1,3], so colSpan becomes 1-0+1 = 2.
							int iCol = rlTemp.col + rlTemp.colSpan;
							if (idx3 < iCol && iCol <= idx4)
							{
								// The new span is the number of cells left from this cell up to
								// and including startIdx (the rowSpan case below uses idx1).
								rlTemp.colSpan = idx3 - rlTemp.col + 1;
								rlTemp.width = GetRLWidth(this.csTemp, rlTemp, null);
							}
						}
						if (idx3 < rlTemp.col && rlTemp.col <= idx4)
							this.arrRL.Add(c);
					}
					else
					{
						// Process removing row spanned.
						if (rlTemp.rowSpan > 1)
						{
							int iRow = rlTemp.row + rlTemp.rowSpan;
							if (idx1 < iRow && iRow <= idx2)
							{
								rlTemp.rowSpan = idx1 - rlTemp.row + 1;
								rlTemp.height = GetRLHeight(this.csTemp, rlTemp, null);
							}
						}
						if (idx1 < rlTemp.row && rlTemp.row <= idx2)
							this.arrRL.Add(c);
					}
				}
			}

			foreach (Control ctrl in this.arrRL)
			{
				// Remove RowLayout
				this.cTemp = ctrl;
				WebGridRowLayout rl = (WebGridRowLayout)this.cTemp.Tag;
				// The member is cleared before removal, so its column no longer belongs to a
				// removed cell.
				rl.ColumnMember = "";
				this.csTemp.Layout.Remove(rl);
				cont.Controls.Remove(cTemp);
			}
		}

		private void CalcCSWidth(Control ctrl)
		{
			// Sums the row-0 widths, leaving out absorbed cells, and subtracts one pixel per
			// overlap; three cells of 100 give 298 pixels and a model width of 300. oldWidth is
			// set to the same value.
			this.csTemp = (WebGridColumnSet)ctrl.Tag;
			int width = 0;
			int rlCount = 0;
			for (int i = 0; i < this.csTemp.Layout.Count; i++)
			{
				if (this.csTemp.Layout[i].row == 0)
				{
					if (this.csTemp.Layout[i].Spanned == RowLayoutSpan.None)
						width += this.csTemp.Layout[i].width;
					rlCount++;
				}
			}
			ctrl.Width = GetPixelWidth(width - rlCount + 1);
			this.csTemp.width = this.csTemp.oldWidth = new Unit(width);
		}

		/// <summary>
		/// col -1 spreads (width + inc) evenly over the columns, so 300 + 30 over 3 columns gives
		/// 110 per column, times each cell's colSpan. col ≥ 0 widens only the cells that start in
		/// that column. Convert.ToInt32 of Math.Round uses banker's rounding, so 2.5 becomes 2.
		/// </summary>
		private void ReCalcRLWidth(Control ctrl, double incWidth, int col)
		{
			this.csTemp = (WebGridColumnSet)ctrl.Tag;
			double newWidth;
			if (col == -1)
			{
				newWidth = (csTemp.width.Value + incWidth) / this.csTemp.columnCount;
			}
			else
			{
				newWidth = csTemp.width.Value / this.csTemp.columnCount;
				newWidth += incWidth;
			}
			int width = Convert.ToInt32(System.Math.Round(newWidth));
			foreach (WebGridRowLayout r in this.csTemp.Layout)
			{
				if (col == -1)
				{
					r.width = width * r.colSpan;
					r.defaultWidth = width;
				}
				else
				{
					if (col == r.col)
					{
						r.width += Convert.ToInt32(incWidth);
						r.defaultWidth += Convert.ToInt32(incWidth);
					}
				}
			}
		}

		private void ReCalcRLHeight(Control ctrl, double incHeight, int row)
		{
			this.csTemp = (WebGridColumnSet)ctrl.Tag;
			// row -1 resizes the header, whose Tag is the column set. The shared defaultHeight
			// changes as well, so the new header height applies to every set.
			if (row == -1)
			{
				foreach (Control c in ctrl.Controls)
				{
					if (c.Tag is WebGridColumnSet)
					{
						WebGridColumnSet colSet = (WebGridColumnSet)c.Tag;
						this.defaultHeight = colSet.headerHeight = this.defaultHeight + Convert.ToInt32(incHeight);
						c.Height = GetPixelHeight(this.defaultHeight);
						break;
					}
				}
			}
			else
			{
				// row -2 shares the set's height minus the header evenly over all rows; for
				// example, (60 + 20 - 20) / 2 = 30. row ≥ 0 grows that row by inc and stores it in
				// arrRLHeight.
				double newHeight = (csTemp.height.Value + incHeight - (this.csHeader == ColumnVisibility.Visible ? this.defaultHeight : 0)) / this.csRowCount;
				int height = Convert.ToInt32(System.Math.Round(newHeight));
				foreach (WebGridRowLayout r in this.csTemp.Layout)
				{
					// Handling CS Height changed
					if (row == -2)
					{
						r.height = height * r.rowSpan;
						r.defaultHeight = height;
					}
					else
					{
						if (row == r.row)
						{
							r.height += Convert.ToInt32(incHeight);
							r.defaultHeight += Convert.ToInt32(incHeight);
							this.arrRLHeight[row] = r.defaultHeight;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same as CalcCSWidth but over column-0 heights plus the header; two rows of 20 with a
		/// header of 20 give 60 units and 58 pixels.
		/// </summary>
		private void CalcCSHeight(Control ctrl)
		{
			this.csTemp = (WebGridColumnSet)ctrl.Tag;
			int height = 0;
			int rlCount = 0;
			for (int i = 0; i < this.csTemp.Layout.Count; i++)
			{
				if (this.csTemp.Layout[i].col == 0)
				{
					if (this.csTemp.Layout[i].Spanned == RowLayoutSpan.None)
						height += this.csTemp.Layout[i].height;
					rlCount++;
				}
			}
			height += this.csHeader == ColumnVisibility.Visible ? this.defaultHeight : 0;
			ctrl.Height = GetPixelHeight(height - rlCount);
			this.csTemp.height = this.csTemp.oldHeight = new Unit(height);
		}

		/// <summary>
		/// A single cell returns its width. A spanning cell returns its defaultWidth plus the
		/// widths of the same-row cells it covers, minus col+1 when type is not null. For example,
		/// col 0 spanning two cells of 100 gives 200 with null and 199 with "ui".
		/// </summary>
		private int GetRLWidth(WebGridColumnSet columnSet, WebGridRowLayout rl, string type)
		{
			if (rl.colSpan == 1)
				return rl.width;
			int wd = 0;
			foreach (WebGridRowLayout r in columnSet.Layout)
			{
				if ((r.col > rl.col) && (r.col < (rl.col + rl.colSpan))
					&& (r.row == rl.row))
				{
					wd += r.width;
				}
			}
			if (type == null)
				return wd + rl.defaultWidth;
			return wd + rl.defaultWidth - (rl.col + 1);
		}

		/// <summary>
		/// Same as GetRLWidth for rows; here type has no effect.
		/// </summary>
		private int GetRLHeight(WebGridColumnSet columnSet, WebGridRowLayout rl, string type)
		{
			if (rl.rowSpan == 1)
				return rl.height;
			int ht = 0;
			foreach (WebGridRowLayout r in columnSet.Layout)
			{
				if ((r.row > rl.row) && (r.row < (rl.row + rl.rowSpan))
					&& (r.col == rl.col))
				{
					ht += r.height;
				}
			}
			return ht + rl.defaultHeight;
		}

		/// <summary>
		/// Sums the defaultWidth of the row-0 cells to the left of col; a missing row-0 cell adds
		/// nothing.
		/// </summary>
		private int GetRLLeft(WebGridColumnSet cs, int col)
		{
			int left = 0;
			foreach (WebGridRowLayout r in cs.Layout)
			{
				if (r.row == 0 && r.col < col)
					left += r.defaultWidth;
			}
			return left;
		}

		private int GetRLTop(WebGridColumnSet cs, int row)
		{
			int top = 0;
			foreach (WebGridRowLayout r in cs.Layout)
			{
				if (r.col == 0 && r.row < row)
					top += r.defaultHeight;
			}
			// The header height counts only when this set's own header is visible.
			top += cs.HeaderVisible == ColumnVisibility.Visible ? this.defaultHeight : 0;
			return top;
		}

		/// <summary>
		/// Returns 0 when no cell sits at (row, col).
		/// </summary>
		private int GetDefaultRLWidth(WebGridColumnSet cs, int row, int col)
		{
			int w = 0;
			foreach (WebGridRowLayout r in cs.Layout)
			{
				if (r.row == row && r.col == col)
				{
					w = r.defaultWidth;
					break;
				}
			}
			return w;
		}

		private int GetDefaultRLHeight(WebGridColumnSet cs, int row, int col)
		{
			int h = 0;
			foreach (WebGridRowLayout r in cs.Layout)
			{
				if (r.row == row && r.col == col)
				{
					h = r.defaultHeight;
					break;
				}
			}
			return h;
		}

		/// <summary>
		/// Adds "(none)" first, then a "-" item that WinForms draws as a separator, then one item
		/// per table column name; "(none)" and the column items share itm_Click.
		/// </summary>
		private void CreateContextMenuItem()
		{
			this.itm = new MenuItem("(none)");
			this.itm.Click += new EventHandler(itm_Click);
			this.cMenu.MenuItems.Add(this.itm);

			this.itm = new MenuItem("-");
			this.cMenu.MenuItems.Add(this.itm);

			foreach (WebGridColumn column in this.wTbl.Columns)
			{
				this.itm = new MenuItem(column.Name);
				this.itm.Click += new EventHandler(itm_Click);
				cMenu.MenuItems.Add(this.itm);
			}
		}

		#endregion

		#region Events

		#region ColumnSetHeaderClicked Event

		/// <summary>
		/// Raises the <see cref="ColumnSetHeaderClicked" /> event.
		/// </summary>
		/// <param name="e">
		/// A <see cref="ColumnSetDesignerEventArgs" /> that contains the event data.
		/// </param>
		protected void OnColumnSetHeaderClicked (ColumnSetDesignerEventArgs e)
		{
			// Copies the delegate to a local before the null check, so the invocation cannot see a
			// field that was emptied in between.
			ColumnSetDesignerUIEventHandler eh = this._ColumnSetHeaderClickedEvent;
			if (eh != null)
				eh(this, e);

		}
		/// <summary>
		/// Occurs when a column set header is clicked.
		/// </summary>
		public event ColumnSetDesignerUIEventHandler ColumnSetHeaderClicked {
			add
			{
				this._ColumnSetHeaderClickedEvent = (ColumnSetDesignerUIEventHandler)System.Delegate.Combine(this._ColumnSetHeaderClickedEvent, value);
			}
			remove
			{
				this._ColumnSetHeaderClickedEvent = (ColumnSetDesignerUIEventHandler)System.Delegate.Remove(this._ColumnSetHeaderClickedEvent, value);
			}
		}

		#endregion

		#region RowLayoutClicked Event

		/// <summary>
		/// Raises the <see cref="RowLayoutClicked" /> event.
		/// </summary>
		/// <param name="e">
		/// A <see cref="ColumnSetDesignerEventArgs" /> that contains the event data.
		/// </param>
		protected void OnRowLayoutClicked (ColumnSetDesignerEventArgs e)
		{
			// Raised when a cell is clicked and when a column is assigned to a cell from the menu.
			ColumnSetDesignerUIEventHandler eh = this._RowLayoutClickedEvent;
			if (eh != null)
				eh(this, e);

		}
		/// <summary>
		/// Occurs when a row layout is clicked or gets a column member assigned.
		/// </summary>
		public event ColumnSetDesignerUIEventHandler RowLayoutClicked {
			add
			{
				this._RowLayoutClickedEvent = (ColumnSetDesignerUIEventHandler)System.Delegate.Combine(this._RowLayoutClickedEvent, value);
			}
			remove
			{
				this._RowLayoutClickedEvent = (ColumnSetDesignerUIEventHandler)System.Delegate.Remove(this._RowLayoutClickedEvent, value);
			}
		}

		#endregion

		#region ColumnSetPropertyChanged Event

		/// <summary>
		/// Raises the <see cref="ColumnSetPropertyChanged" /> event.
		/// </summary>
		/// <param name="e">
		/// An <see cref="EventArgs" /> that contains the event data.
		/// </param>
		protected void OnColumnSetPropertyChanged (EventArgs e)
		{
			// Raised after every ReArrangeRowLayout and whenever a set reports PropertyChanged.
			EventHandler eh = this._ColumnSetPropertyChangedEvent;
			if (eh != null)
				eh(this, e);

		}
		/// <summary>
		/// Occurs when a property of a column set changes.
		/// </summary>
		public event EventHandler ColumnSetPropertyChanged {
			add
			{
				this._ColumnSetPropertyChangedEvent = (EventHandler)System.Delegate.Combine(this._ColumnSetPropertyChangedEvent, value);
			}
			remove
			{
				this._ColumnSetPropertyChangedEvent = (EventHandler)System.Delegate.Remove(this._ColumnSetPropertyChangedEvent, value);
			}
		}

		#endregion

		#region RowLayoutPropertyChanged Event

		/// <summary>
		/// Raises the <see cref="RowLayoutPropertyChanged" /> event.
		/// </summary>
		/// <param name="e">
		/// An <see cref="EventArgs" /> that contains the event data.
		/// </param>
		protected void OnRowLayoutPropertyChanged (EventArgs e)
		{
			// Raised after every ReArrangeRowLayout and whenever a cell reports PropertyChanged.
			EventHandler eh = this._RowLayoutPropertyChangedEvent;
			if (eh != null)
				eh(this, e);

		}
		/// <summary>
		/// Occurs when a property of a row layout changes.
		/// </summary>
		public event EventHandler RowLayoutPropertyChanged {
			add
			{
				this._RowLayoutPropertyChangedEvent = (EventHandler)System.Delegate.Combine(this._RowLayoutPropertyChangedEvent, value);
			}
			remove
			{
				this._RowLayoutPropertyChangedEvent = (EventHandler)System.Delegate.Remove(this._RowLayoutPropertyChangedEvent, value);
			}
		}

		#endregion

		#endregion

		#region Event Handlers

		/// <summary>
		/// Event handler for btnHeader click event.
		/// </summary>
		private void btnHeader_Click(object sender, EventArgs e)
		{
			// The local container is the column-set button that holds the clicked header, not the
			// field of the same name.
			Control container = (Control)((Button)sender).Parent;
			// Stop drawing while selecting
			this.container.SuspendLayout();

			// Layout is suspended while every set and child is reset and only the clicked set is
			// highlighted.
			foreach (Control c in this.container.Controls)
			{
				foreach (Control c1 in c.Controls)
				{
					c1.BackColor = this.transparentColor;
				}
				if (c != container)
				{
					c.BackColor = this.transparentColor;
				}
				else
				{
					c.BackColor = highlightColor;
				}
			}
			// Redraw again
			this.container.ResumeLayout();

			this.btnContainer = (Button)container;
			// Highlights every child of the chosen set as well, so the whole set appears selected.
			foreach (Control c in container.Controls)
				c.BackColor = this.highlightColor;
			this.btnContainer.Select();
			this.btnHeader = (Button)sender;
			// No cell is selected while a header is, so span changes on cells are ignored.
			this.btn = null;
			this.cs = (WebGridColumnSet)this.btnContainer.Tag;

			eArgs = new ColumnSetDesignerEventArgs((Button)sender);
			OnColumnSetHeaderClicked(eArgs);
		}

		/// <summary>
		/// Event handler for button click event.
		/// </summary>
		private void btn_Click(object sender, EventArgs e)
		{
			// Only the clicked cell is highlighted, and its set stays transparent;
			// GetActiveContainer still finds the set through that child.
			Control ctrl = (Control)sender;
			ctrl.Parent.BackColor = this.transparentColor;

			foreach (Control c in this.container.Controls)
			{
				foreach (Control c1 in c.Controls)
				{
					if (ctrl != c1)
					{
						c1.BackColor = this.transparentColor;
					}
					else
					{
						c1.BackColor = highlightColor;
					}
				}
				c.BackColor = transparentColor;
			}
			// These three fields must be set before any change to the cell is handled, because the
			// span, size and member handlers read them.
			this.btn = (Button)ctrl;
			this.btnContainer = (Button)this.btn.Parent;
			this.rl = (WebGridRowLayout)this.btn.Tag;

			eArgs = new ColumnSetDesignerEventArgs((Button)sender);
			OnRowLayoutClicked(eArgs);
		}

		/// <summary>
		/// Acts on the selected rl and btn, not on the sender, and does nothing when the span would
		/// pass the last column. Growing collects the same-row cells inside the new span that are
		/// not already absorbed; shrinking collects those between the new end and the old end. For
		/// example, col 0 going from span 1 to 2 with cells of 100: inc is 100, rl.width becomes
		/// 200, and the button becomes 99+100-0 = 199 pixels wide.
		/// </summary>
		private void rl_ColSpanChanged(object sender, SpanEventArgs e)
		{
			if (btn != null)
			{
				this.cs = (WebGridColumnSet)this.btnContainer.Tag;

				this.maxLevel = cs.columnCount;
				this.col = rl.col;
				this.row = rl.row;
				if (col + rl.colSpan <= maxLevel)
				{
					int idx = col + rl.colSpan - 1;
					this.arrRL.Clear();
					foreach (Control c in this.btnContainer.Controls)
					{
						if (c.Tag is WebGridRowLayout)
						{
							this.btnTemp = (Button)c;
							this.rlTemp = this.btnTemp.Tag as WebGridRowLayout;

							if ((this.btn != c) && ((this.col < rlTemp.col) && (row == rlTemp.row))
								&& ((((rlTemp.col < (col + rl.colSpan)) && (rl.colSpan > rl.oldColSpan)
								&& (rlTemp.Spanned == RowLayoutSpan.None)))
								|| (((col + rl.colSpan <= rlTemp.col) && (rlTemp.col < col + rl.oldColSpan)
								&& (rl.colSpan < rl.oldColSpan)))))
							{
								// A spanned cell can only cover cells of exactly its height; the
								// collected list is emptied before the exception leaves.
								if (this.btn.Height != this.btnTemp.Height)
								{
									this.arrRL.Clear();
									throw new Exception("Cannot expand column  with different RowLayout dimension !");
								}
								else
								{
									this.arrRL.Add(this.btnTemp);
								}
							}

							if ((rlTemp.col == idx) && (rlTemp.row == row))
								this.rlTemp1 = rlTemp;
						}
					}

					int inc = 0;
					if (rl.colSpan > rl.oldColSpan)
					{
						this.HideRowLayout(RowLayoutSpan.ColumnBound, ref inc);
						this.rl.width += inc;
					}
					else
					{
						this.ShowRowLayout(RowLayoutSpan.ColumnBound, ref inc);
						this.rl.width -= inc;
					}
					// The width runs from rl's left to the right edge of the last covered cell,
					// rlTemp1.
					this.btn.Width = this.GetPixelWidth(this.rlTemp1.defaultLeft + this.rlTemp1.defaultWidth - rl.defaultLeft);
				}
			}
		}

		/// <summary>
		/// Same as rl_ColSpanChanged for rows, bounded by csRowCount and requiring equal widths.
		/// </summary>
		private void rl_RowSpanChanged(object sender, SpanEventArgs e)
		{
			if (this.btn != null)
			{
				this.maxLevel = this.csRowCount;
				this.row = this.rl.row;
				this.col = this.rl.col;
				if (this.row + this.rl.rowSpan <= this.maxLevel)
				{
					int idx = this.row + this.rl.rowSpan - 1;
					this.arrRL.Clear();
					foreach (Control c in this.btnContainer.Controls)
					{
						if (c.Tag is WebGridRowLayout)
						{
							this.btnTemp = (Button)c;
							this.rlTemp = this.btnTemp.Tag as WebGridRowLayout;

							if ((this.btn != c) && ((this.row < rlTemp.row) && (col == rlTemp.col))
								&& ((((rlTemp.row < (row + rl.rowSpan)) && (rl.rowSpan > rl.oldRowSpan)
								&& (rlTemp.Spanned == RowLayoutSpan.None)))
								|| (((row + rl.rowSpan <= rlTemp.row) && (rlTemp.row < row + rl.oldRowSpan)
								&& (rl.rowSpan < rl.oldRowSpan)))))
							{
								if (this.btn.Width != this.btnTemp.Width)
								{
									this.arrRL.Clear();
									throw new Exception("Cannot expand row  with different RowLayout dimension !");
								}
								else
								{
									this.arrRL.Add(this.btnTemp);
								}
							}

							if ((rlTemp.row == idx) && (rlTemp.col == col))
								this.rlTemp1 = rlTemp;
						}
					}

					int inc = 0;
					if (rl.rowSpan > rl.oldRowSpan)
					{
						this.HideRowLayout(RowLayoutSpan.RowBound, ref inc);
						this.rl.height += inc;
					}
					else
					{
						this.ShowRowLayout(RowLayoutSpan.RowBound, ref inc);
						this.rl.height -= inc;
					}
					this.btn.Height = this.GetPixelHeight(this.rlTemp1.defaultTop + this.rlTemp1.defaultHeight - this.rl.defaultTop);
				}
			}
		}

		private void cs_CaptionChanged(object sender, EventArgs e)
		{
			// Uses the active set's caption and header, not the sender's.
			if (this.btnHeader != null)
				this.btnHeader.Text = this.cs.Caption;
		}
		private void cs_CaptionImageChanged(object sender, EventArgs e)
		{
			if (this.btnHeader == null)
				return;
			// Loads the image from the file path in CaptionImage and moves the text right to leave
			// room for it; an empty path removes the image.
			if (this.cs.CaptionImage != null && this.cs.CaptionImage != "")
			{
				this.btnHeader.Image = Image.FromFile(this.cs.CaptionImage);
				this.btnHeader.TextAlign = ContentAlignment.MiddleRight;
			}
			else
			{
				this.btnHeader.Image = null;
				this.btnHeader.TextAlign = ContentAlignment.MiddleCenter;
			}
		}
		/// <summary>
		/// A count of 0 is rejected: the old count is put back and an exception is thrown.
		/// Otherwise the active set is rebuilt; for example, 3 to 5 adds columns 3 and 4 in every
		/// row, and 5 to 3 calls RemoveRowLayout(..., 2, 4, ...).
		/// </summary>
		private void cs_ColumnCountChanged(object sender, EventArgs e)
		{
			if (this.cs.columnCount == 0)
			{
				this.cs.columnCount = this.cs.oldColumnCount;
				throw new Exception("Column count can't be 0.");
			}
			if (this.cs.oldColumnCount > this.cs.columnCount)
			{
				this.RemoveRowLayout(this.btnContainer, this.cs.columnCount - 1, this.cs.oldColumnCount - 1, RowLayoutSpan.ColumnBound);
			}
			else
			{
				this.AddRowLayout(this.btnContainer, this.cs.oldColumnCount, this.cs.columnCount, RowLayoutSpan.ColumnBound);
			}
			this.ReArrangeRowLayout(this.btnContainer);
			this.ReArrangeCS();
		}
		private void cs_HeaderVisibleChanged(object sender, EventArgs e)
		{
			this.ReArrangeRowLayout(this.btnContainer);
		}
		private void cs_VisibleChanged(object sender, EventArgs e)
		{
			// A hidden set keeps its button, and ReArrangeCS closes the gap it leaves.
			if (this.btnContainer != null)
			{
				this.cs = (WebGridColumnSet)this.btnContainer.Tag;

				this.btnContainer.Visible = cs.Visible;
				this.ReArrangeCS();
			}
		}
		private void rl_ColSpanBeforeChanged(object sender, SpanEventArgs e)
		{
			// The span must fit from rl.col to the last column; with 4 columns and col 2, span 2
			// is allowed and span 3 throws, since (4-2-1) < (3-1).
			if (e.NewValue > this.cs.columnCount || (this.cs.columnCount - rl.col - 1) < (e.NewValue - 1))
			{
				throw new Exception("Invalid value !");
			}
		}
		private void rl_RowSpanBeforeChanged(object sender, SpanEventArgs e)
		{
			// The same rule for rows, bounded by csRowCount.
			if (e.NewValue > this.csRowCount || (this.csRowCount - rl.row - 1) < (e.NewValue - 1))
			{
				throw new Exception("Invalid value !");
			}
		}

		private void rl_ColumnMemberChanged(object sender, EventArgs e)
		{
			WebGridRowLayout rl = (WebGridRowLayout)sender;
			// The text changes only when the sender is the selected cell.
			if (this.btn != null && this.btn.Tag == rl)
			{
				this.btn.Text = rl.columnMember;
			}
			// The previous column is marked free again in the menu so another cell can use it.
			if (rl.oldColumnMember != "" && rl.oldColumnMember != null)
			{
				MenuItem itm = this.GetMenuItemByText(rl.oldColumnMember);
				itm.Enabled = true;
				itm.Checked = false;
			}
			if (rl.columnMember == string.Empty || rl.columnMember == null)
			{
				this.ClearSelectedColumnMember(rl.oldColumnMember);
			}
		}
		private void cs_PropertyChanged(object sender, EventArgs e)
		{
			this.OnColumnSetPropertyChanged(EventArgs.Empty);
		}
		private void rlTemp_PropertyChanged(object sender, EventArgs e)
		{
			this.OnRowLayoutPropertyChanged(EventArgs.Empty);
		}

		private void picDropDown_Click(object sender, EventArgs e)
		{
			// Selects the cell that owns the arrow, then opens the menu just below it.
			Control ctrl = ((Control)sender);
			this.btn_Click(ctrl.Parent, EventArgs.Empty);
			this.cMenu.Show(ctrl.Parent, new Point(0, ctrl.Parent.Height));
		}

		private void itm_Click(object sender, EventArgs e)
		{
			this.itm = (MenuItem)sender;
			// When the menu was opened by right-clicking a cell, that cell is selected first so rl
			// points at it.
			if (this.cMenu.SourceControl is Button && this.cMenu.SourceControl.Tag is WebGridRowLayout)
				this.btn_Click(this.cMenu.SourceControl, EventArgs.Empty);
			// "(none)" clears the member; the member-change handler then frees the old column's
			// menu item.
			if (this.itm.Text == "(none)")
			{
				rl.ColumnMember = "";
				return;
			}
			// An already checked item belongs to another cell and is ignored; otherwise it is
			// taken and the cell gets the column.
			if (this.itm.Checked == false)
			{
				this.itm.Checked = true;
				this.itm.Enabled = false;
				rl.ColumnMember = this.itm.Text;
				eArgs = new ColumnSetDesignerEventArgs(this.btn);
				OnRowLayoutClicked(eArgs);
			}
		}

		private void AssignColumnMember(Button btn, WebGridRowLayout rl)
		{
			// Called while loading: shows the stored member and marks its column as taken.
			if (rl.ColumnMember != "")
			{
				btn.Text = rl.ColumnMember;
				MenuItem itm = this.GetMenuItemByText(rl.ColumnMember);
				itm.Enabled = false;
				itm.Checked = true;
			}
		}

		private MenuItem GetMenuItemByText(string text)
		{
			// Returns the first item with that text, or null when no item matches.
			foreach (MenuItem itm in cMenu.MenuItems)
			{
				if (itm.Text == text)
					return itm;
			}
			return null;
		}

		private void lblVertResize_MouseDown(object sender, MouseEventArgs e)
		{
			// Starts a width drag by drawing a 1-pixel line at the right edge of the button in
			// container coordinates. Cell lines start below the header, header lines run the full
			// height, and the owner is selected so later events act on it.
			if (this.isResizing == false)
			{
				this.isResizing = true;
				lblResizing = new Label();
				lblResizing.Width = 1;
				lblResizing.BackColor = Color.Black;
				this.lblResize = (Label)sender;
				lblResizing.Left = this.lblResize.Parent.Left + this.lblResize.Parent.Width;
				this.btnTemp = (Button)((Control)sender).Parent;
				lblResizing.Left += this.btnTemp.Parent.Left;
				if (this.btnTemp.Tag is WebGridRowLayout)
				{
					lblResizing.Height = this.container.Height - (this.csHeader == ColumnVisibility.Visible ? this.defaultHeight : 0);
					lblResizing.Top = this.csHeader == ColumnVisibility.Visible ? this.defaultHeight : 0;
					this.btn_Click(this.btnTemp, EventArgs.Empty);
				}
				else
				{
					lblResizing.Height = this.container.Height;
					lblResizing.Top = 0;
					this.btnHeader_Click(this.btnTemp, EventArgs.Empty);
				}
				this.container.Controls.Add(lblResizing);
				lblResizing.BringToFront();
				x = 0;
			}
		}

		private void lblVertResize_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isResizing == true && this.lblResizing != null)
			{
				this.lblResize = (Label)sender;
				// Ignores positions further left than the button's own width, and keeps x as the
				// last accepted offset.
				if (this.lblResize.Parent.Width + e.X > -1)
				{
					this.x = e.X;
					int left = 0;
					if (this.lblResize.Parent.Tag is WebGridRowLayout)
					{
						// For a cell, the edge is the cell's right edge plus its set's left; for a
						// header, it is the set's right edge.
						left = this.lblResize.Parent.Left + this.lblResize.Parent.Width + this.lblResize.Parent.Parent.Left;
					}
					else
					{
						left = this.lblResize.Parent.Parent.Left + this.lblResize.Parent.Parent.Width;
					}
					this.lblResizing.Left = left + this.x - 1;
				}
			}
		}

		/// <summary>
		/// Event handler of left & right border resizing in button control (columnset, rowlayout).
		/// </summary>
		private void lblVertResize_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.isResizing == true)
			{
				this.isResizing = false;

				this.container.Controls.Remove(this.lblResizing);
				this.lblResizing = null;

				this.btn = (Button)((Control)sender).Parent;
				this.lblResize = (Label)sender;

				// A header drag uses -1 and spreads the change over the whole set. A cell drag
				// widens the last column it covers; for example, a cell at col 1 with span 2
				// dragged +20 widens the column-2 cells by 20.
				int idx = -1;
				if (this.lblResize.Parent.Tag is WebGridRowLayout)
				{
					this.rlTemp = (WebGridRowLayout)this.lblResize.Parent.Tag;
					idx = this.rlTemp.col + this.rlTemp.colSpan - 1;
				}

				this.ReCalcRLWidth(this.lblResize.Parent.Parent, this.x, idx);
				this.ReArrangeRowLayout(this.lblResize.Parent.Parent);
				this.ReArrangeCS();
			}
		}

		/// <summary>
		/// Column set width event handler.
		/// </summary>
		private void cs_WidthChanged(object sender, EventArgs e)
		{
			// Spreads the set's new width evenly over its columns.
			this.ReCalcRLWidth(this.btnContainer, 0, -1);
			this.ReArrangeRowLayout(this.btnContainer);
			this.ReArrangeCS();
		}

		/// <summary>
		/// Rowlayout width event handler.
		/// </summary>
		private void rlTemp_WidthChanged(object sender, EventArgs e)
		{
			// The change is measured from oldWidth and applied to every other cell in the same
			// column of the active set, so the column stays aligned; 100 to 130 adds 30 to each.
			int wd = this.rl.width - this.rl.oldWidth;
			this.rl.defaultWidth += wd;
			foreach (WebGridRowLayout r in cs.Layout)
			{
				if (r.col == rl.col && r != rl)
				{
					r.width += wd;
					r.defaultWidth += wd;
				}
			}
			this.ReArrangeRowLayout(this.btnContainer);
			this.ReArrangeCS();
		}

		/// <summary>
		/// Event handler of bottom border resizing in button control (columnset, rowlayout).
		/// </summary>
		private void lblHorResize_MouseDown(object sender, MouseEventArgs e)
		{
			// Starts a height drag with a line as wide as the container at the bottom edge of the
			// cell or header.
			if (this.isResizing == false)
			{
				this.isResizing = true;
				this.lblResizing = new Label();
				this.lblResizing.Height = 1;
				this.lblResizing.BackColor = Color.Black;
				this.lblResizing.Left = 0;
				this.lblResizing.Width = this.container.Width;

				this.btnTemp = (Button)((Control)sender).Parent;
				this.lblResizing.Top = this.btnTemp.Top + this.btnTemp.Height + btnTemp.Parent.Top;
				if (this.btnTemp.Tag is WebGridRowLayout)
					this.btn_Click(this.btnTemp, EventArgs.Empty);
				else
					this.btnHeader_Click(this.btnTemp, EventArgs.Empty);

				this.container.Controls.Add(this.lblResizing);
				this.lblResizing.BringToFront();
				this.y = 0;
			}
		}

		private void lblHorResize_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.isResizing == true && this.lblResizing != null)
			{
				this.lblResize = (Label)sender;
				// Ignores positions above the button's top, and keeps y as the last accepted
				// offset.
				if (this.lblResize.Parent.Height + e.Y > -1)
				{
					this.y = e.Y;
					int top = this.lblResize.Parent.Top + this.lblResize.Parent.Height
						+ this.lblResize.Parent.Parent.Top;
					this.lblResizing.Top = top + this.y - 1;
				}
			}
		}

		/// <summary>
		/// Event handler of bottom border resizing in button control (columnset, rowlayout).
		/// </summary>
		private void lblHorResize_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.isResizing == true)
			{
				this.isResizing = false;

				this.container.Controls.Remove(this.lblResizing);
				this.lblResizing = null;

				this.btn = (Button)((Control)sender).Parent;
				this.lblResize = (Label)sender;

				// A header drag uses -1; a cell drag grows the last row it covers. Every set is
				// updated so rows stay level across sets.
				int idx = -1;
				if (this.lblResize.Parent.Tag is WebGridRowLayout)
				{
					this.rlTemp = (WebGridRowLayout)this.lblResize.Parent.Tag;
					idx = this.rlTemp.row + this.rlTemp.rowSpan - 1;
				}
				foreach (Control ctrl in this.container.Controls)
				{
					// For a header drag the shared defaultHeight grows once, from the first set
					// only; giving y to every set would add it again for each one.
					this.ReCalcRLHeight(ctrl, (idx == -1 && ctrl != this.container.Controls[0]) ? 0 : this.y, idx);
					this.ReArrangeRowLayout(ctrl);
				}
			}
		}

		private void cs_HeightChanged(object sender, EventArgs e)
		{
			// The active set spreads its own new height, while the other sets get the difference
			// added. For example, 60 to 80 gives (80-20)/2 = 30 per row in the active set and
			// (60+20-20)/2 = 30 in the others.
			double ht = this.cs.height.Value - this.cs.oldHeight.Value;
			foreach (Control ctrl in this.container.Controls)
			{
				if (ctrl == this.btnContainer)
					this.ReCalcRLHeight(ctrl, 0, -2);
				else this.ReCalcRLHeight(ctrl, ht, -2);
				this.ReArrangeRowLayout(ctrl);
			}
		}

		private void rlTemp_HeightChanged(object sender, EventArgs e)
		{
			// oldHeight is moved forward, so the next change is measured from this height. The
			// change is applied to the same row in every set, and arrRLHeight is updated for sets
			// added later.
			int ht = this.rl.height - this.rl.oldHeight;
			this.rl.oldHeight = this.rl.height;
			this.rl.defaultHeight += ht;
			this.arrRLHeight[this.rl.row] = this.rl.height;
			foreach (Control ctrl in this.container.Controls)
			{
				this.csTemp = (WebGridColumnSet)ctrl.Tag;
				foreach (WebGridRowLayout r in this.csTemp.Layout)
				{
					if (r.row == rl.row && r != rl)
					{
						r.height += ht;
						r.defaultHeight += ht;
					}
				}
				this.ReArrangeRowLayout(ctrl);
			}
		}

		#endregion
	}

	#endregion

	#region ColumnSetDesignerEventArgs Class

	/// <summary>
	/// Contains the button activated by <see cref="ColumnSetDesignerUI" />.
	/// </summary>
	public class ColumnSetDesignerEventArgs
	{
		/// <summary>
		/// The header or cell button involved, depending on which event carries it.
		/// </summary>
		private Button tag;

		/// <summary>
		/// Creates a new instance of the ColumnSetDesignerEventArgs class.
		/// </summary>
		/// <param name="btn">The button to be associated to the ColumnSetDesignerEventArgs.</param>
		public ColumnSetDesignerEventArgs(Button btn)
		{
			this.tag = btn;
		}

		/// <summary>
		/// Returns/Sets the associated button.
		/// </summary>
		public Button Tag { set { this.tag = value; } get { return this.tag; } }
	}

	#endregion
}
