/*
 * Builds and runs a WinForms design surface for the column sets of a WebGridTable. Each column set
 * is drawn as a Button inside the host container, and that Button holds an optional docked header
 * button plus a grid of cell buttons, one per row and column, each with a drop-down picture and
 * two drag grips; every Tag points back to the WebGridColumnSet or WebGridRowLayout it shows.
 * Clicks, drags and a context menu of table columns change those model objects. The model's change
 * events then come back into handlers here, which re-position buttons through ReArrangeRowLayout
 * and ReArrangeCS and raise this class's own events for the host. State is shared through fields:
 * btnContainer, cs, rl and btn name the active set and cell, the highlight BackColor marks the
 * selection, and arrRLHeight keeps one height per row so rows line up across sets; CSRowCount must
 * be above zero before sets are added or loaded.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using NorroRa.WebUI;
using NorroRa.WebUI.WebGrid.Editor;

namespace NorroRa.WebUI.WebGrid.Editor.Forms
{
	/// <summary>
	/// Neighbouring buttons overlap by one pixel, so many sizes here subtract a count of borders,
	/// while the model objects keep the plain sums of their parts.
	/// </summary>
	public class ColumnSetDesignerUI
	{
		//Declare Events
		public event ColumnSetDesignerUIEventHandler ColumnSetHeaderClicked;
		public event ColumnSetDesignerUIEventHandler RowLayoutClicked;
		/// <summary>
		/// Both property events fire at the end of every ReArrangeRowLayout call and also when the
		/// model's own PropertyChanged events are forwarded, so one edit can raise them several
		/// times.
		/// </summary>
		public event EventHandler ColumnSetPropertyChanged;
		public event EventHandler RowLayoutPropertyChanged;

		#region GetorSet Function
		//Declare Variables
		/*Create context menu*/
		private ContextMenu cMenu = new ContextMenu();
		/// <summary>
		/// Reused for each item while the menu is built, then set to whichever item was last
		/// clicked.
		/// </summary>
		private MenuItem itm;
		private WebGridTable wTbl;
		/// <summary>
		/// Header visibility applied to every set; a header button is only created for a set when
		/// this is Visible at the moment the set is added.
		/// </summary>
		private ColumnVisibility csHeader = ColumnVisibility.Visible;

		/*Column Declaration*/
		private ColumnSetDesignerEventArgs eArgs;
		private WebGridColumnSetCollection csCollection;
		/// <summary>
		/// Each child is taken as a Button standing for one column set, with a WebGridColumnSet in
		/// its Tag; the code casts children that way throughout, and only the temporary resize
		/// guide is added besides them.
		/// </summary>
		private System.Windows.Forms.Control container;
		private System.Windows.Forms.Control cTemp;
		/// <summary>
		/// Number of layout rows, the same for every set; while it is zero _AddColumnSet creates
		/// nothing.
		/// </summary>
		private int csRowCount;
		private int oldCSRowCount;
		/// <summary>
		/// Active column set, updated on selection and read by the caption, span and size handlers
		/// instead of the event sender.
		/// </summary>
		private WebGridColumnSet cs;
		/// <summary>
		/// csTemp and rlTemp are scratch fields overwritten by nearly every helper, so their values
		/// do not survive across calls.
		/// </summary>
		private WebGridColumnSet csTemp; //for temporary purpose
		private WebGridRowLayout rl;
		private WebGridRowLayout rlTemp; //for temporary purpose
		/// <summary>
		/// Last cell covered by a span, found during the span-changed scans and used to size the
		/// spanning button.
		/// </summary>
		private WebGridRowLayout rlTemp1;

		/*Button Declaration*/
		private System.Windows.Forms.Button btnContainer;
		/// <summary>
		/// Header of the current set, or null when headers are hidden; the caption handlers write
		/// to it.
		/// </summary>
		private System.Windows.Forms.Button btnHeader;
		/// <summary>
		/// Button of the selected cell; null when a set or header is selected, which makes the span
		/// handlers do nothing.
		/// </summary>
		private System.Windows.Forms.Button btn;
		private System.Windows.Forms.Button btnTemp; //for temporary purpose

		/*PictureBox Declaration*/
		private PictureBox picDropDown;

		/*Label Declaration*/
		private Label lblResize;
		/// <summary>
		/// One-pixel black guide line shown in the container while a grip is dragged; it exists
		/// only between mouse down and mouse up.
		/// </summary>
		private Label lblResizing;
		private bool isResizing = false;
		/// <summary>
		/// True only while _AddColumnSet builds a new set's cells, so AddRowLayout takes each row
		/// height from arrRLHeight.
		/// </summary>
		private bool isNewCS = false;
			
		/*ArrayList for remove selected rowlayout*/
		private ArrayList arrRL = new ArrayList();
		/// <summary>
		/// One height per row index, shared across sets so row r has the same height everywhere;
		/// seeded with 20 per row for the first set, or from column 0 of the first loaded set.
		/// </summary>
		private ArrayList arrRLHeight = new ArrayList();

		/*Colors and Images*/
		private Image dropDownImage;
		/// <summary>
		/// Left edge for the next set's button, set by SetNewCSPosition.
		/// </summary>
		private int csX;
		/// <summary>
		/// The highlight colour also serves as the selection marker: GetActiveContainer finds the
		/// active set by comparing BackColor with it.
		/// </summary>
		internal Color highlightColor = Color.FromArgb(182, 202 , 234);
		internal Color transparentColor = Color.White;

		private int maxLevel; 
		private int row;
		private int col;
		/// <summary>
		/// Height of the header row, shared by all sets; it starts at 20, is reset by
		/// ClearColumnSets, and changes when a loaded set brings its HeaderHeight or a header is
		/// dragged.
		/// </summary>
		private int defaultHeight;

		/// <summary>
		/// Last mouse offset inside the grip during a drag; mouse up applies it as the size change.
		/// </summary>
		private int x;
		private int y;

		/// <summary>
		/// True while LoadColumnSets adds existing sets, so AddRowLayout reuses their stored row
		/// layouts and sizes instead of creating new ones.
		/// </summary>
		private bool IsLoadingCS = false;
		#endregion

		
		#region Constructor
		/// <summary>
		/// The context menu is built here from wTable.Columns, so columns added to the table
		/// afterwards do not appear in it.
		/// </summary>
		public ColumnSetDesignerUI(System.Windows.Forms.Control container, WebGridTable wTable)
		{
			this.container = container;
			wTbl = wTable;
			defaultHeight = 20;
			CreateContextMenuItem();
		}
		#endregion

		internal System.Drawing.Image DropDownImage
		{
			get
			{
				// Loaded once from the embedded resource and copied into a new Bitmap so the
				// stream can be closed, since an image from Image.FromStream needs its stream kept
				// open.
				if (dropDownImage == null)
				{
					Stream myStream = typeof(NorroRa.WebUI.WebGrid.WebGrid).Assembly.GetManifestResourceStream("NorroRa.WebUI.WebGrid.wg_prexp.gif");
					using (Image streamImage = Image.FromStream(myStream))
						dropDownImage = new Bitmap(streamImage);
					myStream.Close();
				}
				return dropDownImage;
			}
		}

		#region Properties
		/// <summary>
		/// Gets value of ColumnSetCollection
		/// </summary>
		public WebGridColumnSetCollection CSCollection
		{
			get
			{
				return csCollection;
			}
		}

		/// <summary>
		/// Gets value of Container
		/// </summary>
		public System.Windows.Forms.Control Container
		{
			get
			{
				return container;
			}
		}

		/// <summary>
		/// Sets value of ColumnSetHeader visibility.
		/// </summary>
		public ColumnVisibility CSHeader
		{
			get
			{
				return csHeader;
			}
			set
			{
				// Setting the same value does nothing. btnContainer is left on each set in turn,
				// so cs_HeaderVisibleChanged, which lays out btnContainer, works on the set being
				// changed if HeaderVisible raises its event.
				if (csHeader != value)
				{
					csHeader = value;
					foreach(System.Windows.Forms.Control btn in container.Controls)
					{
						btnContainer = (Button)btn;
						csTemp = (WebGridColumnSet)btnContainer.Tag;
						csTemp.HeaderVisible = csHeader;
					}
				}
			}
		}

		/// <summary>
		/// Sets value of ColumnSetRowCount.
		/// </summary>
		public int CSRowCount
		{
			get
			{
				return csRowCount;
			}
			set
			{
				// Every set gets the same change. Growing adds rows oldCSRowCount to csRowCount -
				// 1; shrinking passes last indices, so going from 4 rows to 2 calls
				// RemoveRowLayout with 1 and 3, which removes rows 2 and 3.
				if (csRowCount != value)
				{
					oldCSRowCount = csRowCount;
					csRowCount = value;
					foreach(Control btn in container.Controls)
					{
						csTemp = (WebGridColumnSet)btn.Tag;
						if (csRowCount > oldCSRowCount) //Add RowLayout 
						{
							AddRowLayout(btn, oldCSRowCount, csRowCount, RowLayoutSpan.RowSpanned);
						}
						else //Remove RowLayout
						{
							RemoveRowLayout(btn, csRowCount - 1, oldCSRowCount - 1, RowLayoutSpan.RowSpanned);
						}
						// Each set is laid out, packed and measured again right after its own rows
						// change.
						ReArrangeRowLayout(btn);
						ReArrangeCS();
						CalcCSHeight(btn);
					}
				}
			}
		}
		#endregion

		#region Public Functions
		internal void SetActiveNewColumnSet()
		{
			// The newest set is the container's last child.
			SetActiveColumnSet(container.Controls.Count - 1);
		}

		//Select current active ColumnSet
		internal void SetActiveColumnSet(int index)
		{
			// An index outside the children is ignored and leaves the selection as it was.
			if (index >= container.Controls.Count || index < 0)
				return;

			btnContainer = (Button)container.Controls[index];
			btnContainer.Select();
			// The header is child 0 because _AddColumnSet adds it before any cell.
			btnHeader = (csHeader == ColumnVisibility.Visible) ? (Button)btnContainer.Controls[0] : null;
			foreach(Control btnCntr in container.Controls)
			{
				foreach(Control b in btnCntr.Controls)
				{
					b.BackColor = transparentColor;
				}
				if (btnCntr != (Control)btnContainer)
				{
					btnCntr.BackColor = transparentColor;
				}
				else
				{
					btnCntr.BackColor = highlightColor;
				}
			}
			// Clearing btn means no cell is active, so the span handlers ignore changes until a
			// cell is clicked.
			btn = null;
			cs = (WebGridColumnSet)btnContainer.Tag;
		}

		internal void LoadColumnSets(WebGridColumnSetCollection columnSets)
		{
			// The designer keeps its own collection, filled by CopyFrom from the argument and
			// bound to wTbl; the caller reads it back through CSCollection.
			WebGridColumnSetCollection rCollection = new WebGridColumnSetCollection();
			rCollection.CopyFrom(columnSets);
			rCollection.setTable(wTbl);
			csCollection = rCollection;

			// Row heights come from column 0 of the first set, so csRowCount must already match
			// the loaded sets and the collection must hold a set whenever csRowCount is above
			// zero.
			for (int i = 0; i < csRowCount; i ++)
			{
				WebGridRowLayout rl1 = csCollection[0].GetRowLayoutByPosition(i, 0);
				arrRLHeight.Add(rl1.Height);
			}

			// The loading flag makes _AddColumnSet and AddRowLayout reuse stored layouts and
			// sizes; it is reset afterwards so later edits create new cells.
			IsLoadingCS = true;
			foreach (WebGridColumnSet cs in csCollection)
			{
				AddColumnSet(cs);
				// After AddColumnSet, btnContainer is the button just made, so each set is laid
				// out as soon as it is added.
				ReArrangeRowLayout(btnContainer);
				ReArrangeCS();
			}
			IsLoadingCS = false;
		}

		internal void AddColumnSet()
		{
			_AddColumnSet(null);
		}

		internal void AddColumnSet(WebGridColumnSet cs)
		{
			_AddColumnSet(cs);
		}

		internal void _AddColumnSet(WebGridColumnSet _cs)
		{
			// Container is only set by the constructor.
			if (Container == null)
				throw new Exception("Container control doesn't exists !");

			if (csCollection == null)
			{				
				csCollection = new WebGridColumnSetCollection();
				csCollection.setTable(wTbl);
			}
			// cs is reset when a fresh set is wanted; if csRowCount is zero the method stops after
			// this and nothing is created.
			if (_cs == null)
				cs = null;

			if (csRowCount > 0)
			{
				if (_cs == null)
					cs = new WebGridColumnSet();
				else
					cs = _cs;
				cs.HeaderVisible = csHeader;
				cs.table = wTbl;

				// The first set added to an empty collection seeds a 20-pixel height for every
				// row. A load fills arrRLHeight itself, and its sets are already in the
				// collection, so this is skipped then.
				if (csCollection.Count <= 0)
				{
					for (int i = 0; i < csRowCount; i++)
					{
						arrRLHeight.Add(20);
					}
				}

				// Position is taken before the button is added, so the set lands one pixel left of
				// the last set's right edge.
				SetNewCSPosition();
				btnContainer = new Button();
				btnContainer.Tag = cs;
				btnContainer.Left = csX;
				btnContainer.Top = 0;
				btnContainer.FlatStyle = FlatStyle.Popup;
				btnContainer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
				// The set's model events go to handlers here, several of which act on btnContainer
				// and cs rather than on the sender.
				cs.CaptionChanged += new EventHandler(cs_CaptionChanged);
				cs.CaptionImageChanged += new EventHandler(cs_CaptionImageChanged);
				cs.ColumnCountChanged +=new EventHandler(cs_ColumnCountChanged);
				cs.HeaderVisibleChanged += new EventHandler(cs_HeaderVisibleChanged);
				cs.VisibleChanged += new EventHandler(cs_VisibleChanged);
				cs.PropertyChanged += new EventHandler(cs_PropertyChanged);
				cs.WidthChanged +=new EventHandler(cs_WidthChanged);
				cs.HeightChanged += new EventHandler(cs_HeightChanged);

				if (csHeader == ColumnVisibility.Visible)
				{
					btnHeader = new Button();
					btnHeader.Tag = cs;
					btnHeader.FlatStyle = FlatStyle.Popup;
					// A loaded set's HeaderHeight becomes the shared header height for every set.
					if (_cs != null)
						btnHeader.Height = defaultHeight = cs.HeaderHeight;
					else
						btnHeader.Height = defaultHeight;
					btnHeader.Click +=new EventHandler(btnHeader_Click);
					btnHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
					btnHeader.Dock = DockStyle.Top;
					AddResizer(btnHeader, ResizingType.Vertical);
					AddResizer(btnHeader, ResizingType.Horizontal);
					
					// This container height is provisional; CalcCSHeight sets the real one below.
					btnContainer.Height += btnHeader.Height;

					if (IsLoadingCS) 
						btnHeader.Text = cs.Caption;

					btnContainer.Controls.Add(btnHeader);
				}

				// isNewCS makes AddRowLayout take heights from arrRLHeight so the rows match other
				// sets; ColSpanned mode over columns 0 to columnCount builds every row.
				isNewCS = true;
				AddRowLayout(btnContainer, 0, cs.columnCount, RowLayoutSpan.ColSpanned);
				isNewCS = false;

				// Only new sets are added to the collection and named; loaded ones are in it
				// already. The name is built from cs.Position, read after Add.
				if (_cs == null)
				{
					csCollection.Add(cs);
					cs.Name = GetUniqueName(cs);
					cs.Caption = cs.Name;
				}
				Container.Controls.Add(btnContainer);

				CalcCSWidth(btnContainer);
				CalcCSHeight(btnContainer);
			}
		}

		private string GetUniqueName(WebGridColumnSet cs)
		{
			// Starts from ColumnSet plus Position and counts upward until no set has the name:
			// with Position 2 and both ColumnSet2 and ColumnSet3 taken, it returns ColumnSet4.
			string rval = "ColumnSet" + cs.Position.ToString();
			int position;
			if (csCollection.GetNamedItem(rval) != null) 
			{
				position = cs.Position + 1;
				for (;;) 
				{
					rval = "ColumnSet" + position.ToString();
					if (csCollection.GetNamedItem(rval) == null)
						break;
					position ++;
				}
			}
			return rval;
		}

		/*Remove ColumnSet from ColumnSetCollection*/
		internal void RemoveActiveColumnSet()
		{
			// The active set is found by its highlight colour; with nothing highlighted nothing is
			// removed.
			GetActiveContainer();
			if (btnContainer != null)
			{
				csTemp = (WebGridColumnSet)btnContainer.Tag;
				// Its cells' column members are freed in the menu before the set leaves the
				// collection.
				ClearCSSelectedColumnMember(csTemp);
				csCollection.Remove(csTemp);
				container.Controls.Remove(btnContainer);
				// Remaining sets are packed from 0, each starting one pixel left of the previous
				// right edge; unlike ReArrangeCS this counts hidden sets too.
				for (int i = 0; i < container.Controls.Count; i++)
				{
					if (i == 0)
						container.Controls[i].Left = 0;
					else
						container.Controls[i].Left = container.Controls[i-1].Left + container.Controls[i-1].Width - 1;
				}
			}
		}

		internal void ClearColumnSets()
		{
			// Empties the buttons, the collection and the shared row heights and re-enables all
			// menu items; csCollection must exist here. The next added set reseeds arrRLHeight.
			container.Controls.Clear();
			csCollection.Clear();
			defaultHeight = 20;
			arrRLHeight.Clear();
			ClearAllSelectedColumnMember();
		}

		internal void ClearRowLayouts()
		{
			// Acts on btnContainer, the set last selected or added. Every cell goes back to one
			// row and one column, no member and its default width, and takes its row height from
			// arrRLHeight.
			csTemp = (WebGridColumnSet)btnContainer.Tag;
			foreach(Control ctrl in btnContainer.Controls)
			{
				if (ctrl.Tag is WebGridRowLayout)
				{
					rl = (WebGridRowLayout)ctrl.Tag;
					rl.ColumnMember = string.Empty;
					rl.Name = string.Empty;
					rl.rowSpan = 1;
					rl.colSpan = 1;
					rl.Spanned = RowLayoutSpan.None;
					ctrl.Text = "";
					rl.width = rl.defaultWidth;
					ctrl.Width = rl.width;
					ctrl.Height = Convert.ToInt32(arrRLHeight[rl.row]);
					rl.height = rl.defaultHeight = ctrl.Height;
					ctrl.BackColor = transparentColor;
				}
			}
			ReArrangeRowLayout(btnContainer);
		}

		private void ClearSelectedColumnMember(string colMember)
		{
			// Null or empty members have no menu item. Only the first item with matching text is
			// re-enabled.
			if (colMember == null || colMember == "")
				return;

			foreach (System.Windows.Forms.MenuItem item in cMenu.MenuItems)
			{
				if (item.Text == colMember)
				{
					item.Enabled = true;
					item.Checked = false;
					break;
				}
			}
		}

		private void ClearCSSelectedColumnMember(WebGridColumnSet cs1)
		{
			// Frees the menu item of every cell's member in the set.
			foreach (WebGridRowLayout rl in cs1.rowLayout)
			{
				ClearSelectedColumnMember(rl.columnMember);
			}
		}

		private void ClearAllSelectedColumnMember()
		{
			// Re-enables every item, the separator included.
			foreach (System.Windows.Forms.MenuItem item in cMenu.MenuItems)
			{
				item.Enabled = true;
				item.Checked = false;
			}
		}
		#endregion

		#region Private Function

		/*Create LabelResize*/
		private void AddResizer(System.Windows.Forms.Control ctrl, ResizingType type)
		{
			// A 3-pixel grip on the right edge (Vertical, VSplit cursor) changes width; one on the
			// bottom edge (Horizontal, HSplit) changes height. Anchors keep it on that edge as the
			// button is resized. The lblResize field is overwritten on each call.
			lblResize = new Label();
			if (type == ResizingType.Vertical) 
			{
				lblResize.Width = 3;
				lblResize.Height = ctrl.Height - 4;
				lblResize.Top = 2;
				lblResize.Left = ctrl.Width - 4;
				lblResize.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right);
				lblResize.Cursor = Cursors.VSplit;
				lblResize.MouseDown += new System.Windows.Forms.MouseEventHandler(lblVertResize_MouseDown);
				lblResize.MouseMove += new System.Windows.Forms.MouseEventHandler(lblVertResize_MouseMove);
				lblResize.MouseUp += new System.Windows.Forms.MouseEventHandler(lblVertResize_MouseUp);
			}
			else
			{
				lblResize.Height = 3;
				lblResize.Width = ctrl.Width - 4;
				lblResize.Top = ctrl.Height - 4;
				lblResize.Left = 2;
				lblResize.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right);
				lblResize.Cursor = Cursors.HSplit;
				lblResize.MouseDown += new System.Windows.Forms.MouseEventHandler(lblHorResize_MouseDown);
				lblResize.MouseMove += new System.Windows.Forms.MouseEventHandler(lblHorResize_MouseMove);
				lblResize.MouseUp += new System.Windows.Forms.MouseEventHandler(lblHorResize_MouseUp);
			}
			ctrl.Controls.Add(lblResize);
		}

		private void SetNewCSPosition()
		{
			if (Container.Controls.Count <= 0)
			{
				csX = 0;
				return;
			}
			// The new set starts one pixel left of the last child's right edge so borders overlap:
			// a last set at 0 with width 100 gives 99. An empty container gives 0.
			csX = container.Controls[container.Controls.Count - 1].Width + container.Controls[container.Controls.Count - 1].Left - 1;
		}
		
		internal void GetActiveContainer()
		{
			// A set counts as active if its own BackColor is the highlight or any child's is,
			// which covers a selected cell as well as a selected set.
			btnContainer = null;
			foreach(System.Windows.Forms.Control ctrl in container.Controls)
			{
				if (ctrl.BackColor == highlightColor)
				{
					btnContainer = (Button)ctrl;
					break;
				}
				else
				{
					foreach(System.Windows.Forms.Control b in ctrl.Controls)
					{
						if (b.BackColor == highlightColor)
						{
							btnContainer = (Button)ctrl;
							break;
						}
					}
					if (btnContainer != null)
						break;
				}
			}
		}

		internal System.Windows.Forms.Button GetActiveRowLayoutButton()
		{
			// Scans every set for the button tagged with rl; the break only leaves the inner loop.
			// Returns null when rl is null or not found.
			btn = null;
			if (rl != null)
			{
				foreach(System.Windows.Forms.Control ctrl in container.Controls)
				{
					foreach(System.Windows.Forms.Control b in ctrl.Controls)
					{
						if (b.Tag == rl)
						{
							btn = (System.Windows.Forms.Button)b;
							break;
						}
					}
				}
			}
			return btn;
		}

		private void HideRowLayout(RowLayoutSpan spanned, ref int inc)
		{
			// A collected cell not already spanned this way loses its member and is marked
			// spanned. Its current height or width is added to inc and then reset to its default;
			// the caller adds inc to the spanning cell.
			inc = 0;
			for (int i = 0; i < arrRL.Count; i ++)
			{
				btnTemp = (Button)arrRL[i];
				rlTemp = btnTemp.Tag as WebGridRowLayout;
				if (rlTemp.Spanned != spanned)
				{
					rlTemp.ColumnMember = string.Empty;
					rlTemp.Spanned = spanned;
				}
				if (spanned == RowLayoutSpan.RowSpanned)
				{
					inc += rlTemp.height;
					rlTemp.height = rlTemp.defaultHeight;
				}
				else
				{
					inc += rlTemp.width;
					rlTemp.width = rlTemp.defaultWidth;
				}
			}
		}

		private void ShowRowLayout(RowLayoutSpan spanned, ref int inc)
		{
			// Unmarks each collected cell and sums its height or width into inc, which the caller
			// takes off the spanning cell.
			inc = 0;
			foreach(object obj in arrRL)
			{
				btnTemp = (Button) obj;
				rlTemp = btnTemp.Tag as WebGridRowLayout;
				rlTemp.Spanned = RowLayoutSpan.None;
				inc += (spanned == RowLayoutSpan.RowSpanned) ? rlTemp.height : rlTemp.width;
			}
		}

		private void ReArrangeRowLayout(System.Windows.Forms.Control ctrl1)
		{
			// Each cell is placed from the default sizes in row 0 and column 0, less one pixel per
			// earlier border. With row-0 widths of 100, column 2 starts at 200 - 2 = 198; with a
			// 20-pixel header and rows of 20, row 0 has top 19 and row 1 top 38.
			csTemp = (WebGridColumnSet)ctrl1.Tag;
			int width = 0, height = 0;
			foreach(System.Windows.Forms.Control ctrl in ctrl1.Controls)
			{
				if (ctrl.Tag is WebGridRowLayout)
				{
					//Rearrange all button's location and sizing in column set
					rlTemp = (WebGridRowLayout)ctrl.Tag;
					if (rlTemp.col != 0)
						ctrl.Left = rlTemp.defaultLeft = GetRLLeft(csTemp, rlTemp.col) - rlTemp.col;
					else
						ctrl.Left = rlTemp.defaultLeft = 0;

					ctrl.Top = rlTemp.defaultTop = GetRLTop(csTemp, rlTemp.row) - rlTemp.row - 1;
					// Width and height include spanned neighbours; see GetRLWidth and GetRLHeight.
					ctrl.Width = GetRLWidth(csTemp, rlTemp, "ui");
					ctrl.Height = GetRLHeight(csTemp, rlTemp, "ui");
					//Recalculate new width and height of column set to reassign to columnset properties 
					if (rlTemp.row == 0)
						width += rlTemp.defaultWidth;

					if (rlTemp.col == 0)
						height += rlTemp.defaultHeight;
				}
				else
				{
					// Any child not tagged with a row layout is taken as the header button; it is
					// hidden, not removed, when the header is turned off.
					btnHeader = (Button)ctrl;
					if (csTemp.HeaderVisible == ColumnVisibility.Visible)
					{
						ctrl.Visible = true;
						height += ctrl.Height;
					}
					else
						ctrl.Visible = false;
				}
			}
			// The button subtracts the overlapping borders while the model keeps the plain sum:
			// three columns of 100 give a 298-pixel button and width 300; two rows of 20 under a
			// 20 header give 58 and 60.
			ctrl1.Width = width - csTemp.columnCount + 1;
			ctrl1.Height = height - csRowCount;
			
			csTemp.width = width; //Assign new width
			csTemp.height = height; //Assign new height

			//Fire Property Changed Event
			OnColumnSetPropertyChanged(EventArgs.Empty);
			OnRowLayoutPropertyChanged(EventArgs.Empty);
		}

		private void ReArrangeCS()
		{
			// The first set keeps its left; each later visible set starts one pixel left of the
			// previous visible right edge, and hidden sets are skipped without moving.
			if (container.Controls.Count > 1)
			{
				int left = container.Controls[0].Visible ? container.Controls[0].Left + container.Controls[0].Width : 0;
				for (int i = 1; i < container.Controls.Count; i ++)
				{
					if (container.Controls[i].Visible)
					{
						container.Controls[i].Left = left - 1;
						left = container.Controls[i].Left + container.Controls[i].Width;
					}
				}
			}
		}

		private void AddRowLayout(System.Windows.Forms.Control cont, int startIdx, int endIdx, RowLayoutSpan spanned)
		{
			csTemp = (WebGridColumnSet)cont.Tag;
			int i, rowCount, j, colCount;
			// ColSpanned adds columns startIdx to endIdx - 1 in every row; otherwise rows startIdx
			// to endIdx - 1 are added across all columns.
			if (spanned == RowLayoutSpan.ColSpanned)
			{
				i = 0;
				rowCount = csRowCount;
				j = startIdx;
				colCount = endIdx;
			}
			else
			{
				i = startIdx;
				rowCount = endIdx;
				j = 0;
				colCount = csTemp.columnCount;
			}

			for (int r = i; r < rowCount; r++)
			{
				// Loading reuses the stored row layout at this position; otherwise a new one is
				// made. Handlers are attached to it either way.
				for (int c = j; c < colCount; c++)
				{
					//Instantiate RowLayout Object if New and Add Event to itRL
					
					if (IsLoadingCS)
					{
						rlTemp = csTemp.GetRowLayoutByPosition(r, c);
					}
					else
					{
						rlTemp = new WebGridRowLayout();
						rlTemp.Row = r;
						rlTemp.Col = c;
					}

					rlTemp.ColSpanBeforeChanged += new RowLayoutSpanEventHandler(rl_ColSpanBeforeChanged);
					rlTemp.RowSpanBeforeChanged += new RowLayoutSpanEventHandler(rl_RowSpanBeforeChanged);
					rlTemp.ColSpanChanged += new RowLayoutSpanEventHandler(rl_ColSpanChanged);
					rlTemp.RowSpanChanged += new RowLayoutSpanEventHandler(rl_RowSpanChanged);
					rlTemp.ColumnMemberChanged +=new EventHandler(rl_ColumnMemberChanged);
					rlTemp.PropertyChanged += new EventHandler(rlTemp_PropertyChanged);
					rlTemp.WidthChanged +=new EventHandler(rlTemp_WidthChanged);
					rlTemp.HeightChanged += new EventHandler(rlTemp_HeightChanged);

					//Instantiate Button
					btnTemp = new Button();
					// Position comes from cells already in Layout; a new cell joins Layout at the
					// end of its pass, so the cells before it in the loop count.
					rlTemp.defaultLeft = btnTemp.Left = GetRLLeft(csTemp, c) - c;
					rlTemp.defaultTop = btnTemp.Top = GetRLTop(csTemp, r) - r - 1;
					
					// A new cell in row 0 is 100 wide; lower rows copy the default width of the
					// cell above, which keeps columns aligned. A loaded cell keeps its stored
					// width, and its member is shown and locked in the menu.
					if (!IsLoadingCS)
						btnTemp.Width = rlTemp.defaultWidth = rlTemp.width = r != 0 ? GetDefaultRLWidth(csTemp, r - 1, c) : 100;
					else
					{
						btnTemp.Width = rlTemp.defaultWidth = rlTemp.Width;
						AssignColumnMember(btnTemp, rlTemp);
					}

					// Outside a new set, column 0 gets 20 and later columns copy the left
					// neighbour's default height; in a new set row r takes arrRLHeight[r]; a
					// loaded cell keeps its stored height.
					if (!isNewCS)
					{
						btnTemp.Height = rlTemp.defaultHeight = rlTemp.height = c != 0 ? GetDefaultRLHeight(csTemp, r, c - 1) : 20;
						// When rows are added, this appends a 20 to arrRLHeight for each cell
						// created.
						if (spanned == RowLayoutSpan.RowSpanned)
							arrRLHeight.Add(20);
					}
					else if (!IsLoadingCS) 
					{
						btnTemp.Height = rlTemp.defaultHeight = rlTemp.height = Convert.ToInt32(arrRLHeight[r]);
					}
					else
					{
						btnTemp.Height = rlTemp.defaultHeight =  rlTemp.Height;
					}

					btnTemp.Tag = rlTemp;
					btnTemp.Dock = DockStyle.None;
					btnTemp.Click += new EventHandler(btn_Click);
					btnTemp.ContextMenu = cMenu;
					btnTemp.FlatStyle = FlatStyle.Popup;
					btnTemp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

					/*Create PictureBox Dropdown*/
					picDropDown = new PictureBox();
					// A 16-pixel drop-down picture near the right edge opens the column menu; its
					// anchor keeps it on that edge.
					picDropDown.Image = DropDownImage;
					picDropDown.SizeMode = PictureBoxSizeMode.CenterImage;
					picDropDown.Size = new Size(16, btnTemp.Height - 4);
					picDropDown.Cursor = Cursors.Hand;
					picDropDown.Click +=new EventHandler(picDropDown_Click);
					picDropDown.Name = "picDropDown";
					picDropDown.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right);
					picDropDown.Location = new Point(btnTemp.Width - 20, 2);
					btnTemp.Controls.Add(picDropDown);

					//Add Resizer
					AddResizer(btnTemp, ResizingType.Vertical);
					AddResizer(btnTemp, ResizingType.Horizontal);

					//Add RowLayout to collection
					if (!IsLoadingCS)
						csTemp.Layout.Add(rlTemp);
					cont.Controls.Add(btnTemp);
				}
			}
		}
		
		private void RemoveRowLayout(System.Windows.Forms.Control cont, int startIdx, int endIdx, RowLayoutSpan spanned)
		{
			// Removes cells whose index is above startIdx and at most endIdx, so callers pass last
			// indices: going from 5 columns to 3 passes 2 and 4, removing columns 3 and 4.
			csTemp  = (WebGridColumnSet) cont.Tag;
			int i, rowCount, j, colCount;
			if (spanned == RowLayoutSpan.ColSpanned)
			{
				i = 0;
				rowCount = csRowCount;
				j = startIdx;
				colCount = endIdx;
			}
			else
			{
				i = startIdx;
				rowCount = endIdx;
				j = 0;
				colCount = csTemp.columnCount;
			}
			int k ;
			arrRL.Clear();
			foreach(System.Windows.Forms.Control item in cont.Controls)
			{
				if (item.Tag is WebGridRowLayout)
				{
					rlTemp  = (WebGridRowLayout) item.Tag;
					// A span whose end falls inside the removed range is cut back and its size
					// recomputed from the cells that remain.
					if (spanned == RowLayoutSpan.ColSpanned)
					{
						if (rlTemp.colSpan > 1) //Recalculate colSpan
						{
							k = rlTemp.col + rlTemp.colSpan;
							if ((j < k && k <= colCount))
							{
								rlTemp.colSpan = rlTemp.colSpan - (rlTemp.colSpan - j);
								rlTemp.width = GetRLWidth(csTemp, rlTemp, null);
							}
						}
						if (j < rlTemp.col && rlTemp.col <= colCount)
							arrRL.Add(item);
					}
					else
					{
						if (rlTemp.rowSpan > 1) //Recalculate rowSpan
						{
							k = rlTemp.row + rlTemp.rowSpan;
							if (i < k && k <= rowCount)
							{
								rlTemp.rowSpan = rlTemp.rowSpan - (rlTemp.rowSpan - i);
								rlTemp.height = GetRLHeight(csTemp, rlTemp, null);
							}
						}
						if (i < rlTemp.row  && rlTemp.row <= rowCount)
							arrRL.Add(item);
					}
						
				}
			}

			WebGridRowLayout removedRL;
			// Removed cells drop their member, leave Layout and leave the set's button.
			foreach (object obj in arrRL)
			{
				cTemp = (System.Windows.Forms.Control) obj;
				removedRL = (WebGridRowLayout) cTemp.Tag;
				removedRL.ColumnMember = "";
				csTemp.Layout.Remove(removedRL);
				cont.Controls.Remove(cTemp);
			}
		}

		private void CalcCSWidth(System.Windows.Forms.Control ctrl)
		{
			// Only unspanned row-0 cells add width, but every row-0 cell counts as a border; the
			// button gets sum - count + 1 and the model keeps the sum as width and oldWidth, so
			// three 100-wide columns give 298 and 300.
			csTemp = (WebGridColumnSet)ctrl.Tag;
			int width = 0, numCol = 0;
			for (int j = 0; j < csTemp.Layout.Count; j ++)
			{
				if (csTemp.Layout[j].row == 0)
				{
					if (csTemp.Layout[j].Spanned == RowLayoutSpan.None)
						width += csTemp.Layout[j].width;

					numCol ++;
				}
			}
			ctrl.Width = width - numCol + 1;
			csTemp.width = csTemp.oldWidth = width;
		}

		private void ReCalcRLWidth(System.Windows.Forms.Control ctrl, double incWidth, int col)
		{
			// col -1 spreads the set's width plus incWidth evenly: width 300, increment 30 and 3
			// columns give 110 per column, each cell becoming 110 times its colSpan. Otherwise
			// only cells in column col grow by incWidth. Math.Round and Convert.ToInt32 round
			// halves to even.
			csTemp = (WebGridColumnSet)ctrl.Tag;
			double tempWidth;
			if (col == -1)  /*When resizing column set*/ 
			{
				tempWidth = (csTemp.width.Value + incWidth) / csTemp.columnCount;
			}
			else  /*When resizing RowLayout*/
			{
				tempWidth = csTemp.width.Value / csTemp.columnCount;
				tempWidth += incWidth;
			}

			int realWidth = Convert.ToInt32(Math.Round(tempWidth));
			foreach (WebGridRowLayout rl in csTemp.Layout)
			{
				if (col == -1)
				{
					rl.width = realWidth * rl.colSpan;
					rl.defaultWidth = realWidth;
				}
				else
				{
					if (col == rl.col)
					{
						rl.width = rl.width + Convert.ToInt32(incWidth);
						rl.defaultWidth = rl.defaultWidth + Convert.ToInt32(incWidth);
					}
				}
			}
		}

		private void ReCalcRLHeight(System.Windows.Forms.Control ctrl, double incHeight, int row)
		{
			csTemp = (WebGridColumnSet)ctrl.Tag;
			WebGridColumnSet thisWCS;

			// row -1 grows the header: the child tagged with the set is enlarged by incHeight, and
			// its height becomes both the shared header height and the set's headerHeight.
			if (row == -1) /*when resizing CS Height*/
			{
				foreach(Control btnCstCtrl in ctrl.Controls)
				{
					if (btnCstCtrl.Tag is WebGridColumnSet)
					{
						thisWCS = (WebGridColumnSet)btnCstCtrl.Tag;
						btnCstCtrl.Height = btnCstCtrl.Height + Convert.ToInt32(incHeight);
						defaultHeight = thisWCS.headerHeight = btnCstCtrl.Height;
						break;
					}
				}
			}
			else
			{
				// row -2 spreads the set's height plus incHeight, less the header, over all rows:
				// 60 with a 20 header and 2 rows gives 20, each cell getting that times its
				// rowSpan. Any other row grows only that row's cells and records the new height in
				// arrRLHeight.
				double tempHeight = (csTemp.height.Value + incHeight - (csHeader == ColumnVisibility.Visible ? defaultHeight : 0)) / csRowCount;
				int realHeight = Convert.ToInt32(Math.Round(tempHeight));
				foreach (WebGridRowLayout rl in csTemp.Layout)
				{
					if (row == -2)
					{
						rl.height = realHeight * rl.rowSpan;
						rl.defaultHeight = realHeight;
					}
					else
					{
						if (row == rl.row)
						{
							rl.height = rl.height + Convert.ToInt32(incHeight);
							rl.defaultHeight = rl.defaultHeight + Convert.ToInt32(incHeight);
							arrRLHeight[row] = rl.defaultHeight;
						}
					}
				}
			}
		}

		private void CalcCSHeight(System.Windows.Forms.Control ctrl)
		{
			// Mirror of CalcCSWidth for column 0, plus the header when shown: two 20-pixel rows
			// and a 20 header give 60 in the model and 58 for the button.
			csTemp = (WebGridColumnSet)ctrl.Tag;
			int height = 0, numRow = 0;
			for (int j = 0; j < csTemp.Layout.Count; j ++)
			{
				if (csTemp.Layout[j].col == 0)
				{
					if (csTemp.Layout[j].Spanned == RowLayoutSpan.None)
						height += csTemp.Layout[j].height;

					numRow ++;
				}
			}
			height += csHeader == ColumnVisibility.Visible ? defaultHeight : 0;
			ctrl.Height = height - numRow;
			csTemp.height = csTemp.oldHeight = height;
		}

		/// <summary>
		/// Sums all row-0 widths, spanned or not, less one per border, plus one.
		/// </summary>
		private int GetCSWidth(WebGridColumnSet columnSet)
		{
			int width = 0, numCol = 0;
			for (int i = 0; i < columnSet.Layout.Count; i ++)
			{
				if (columnSet.Layout[i].Row == 0)
				{
					width += columnSet.Layout[i].width;
					numCol ++;
				}
			}
			return width - numCol + 1;
		}

		/// <summary>
		/// A single-column cell is its own width. A spanning cell adds the widths of the covered
		/// cells in its row to its own default width; a non-null type also subtracts col + 1, so
		/// column 0 spanning two 100-wide cells gives 199.
		/// </summary>
		private int GetRLWidth(WebGridColumnSet columnSet, WebGridRowLayout rl, string type)
		{
			if (rl.colSpan == 1)
				return rl.width;

			int width = 0;
			foreach(WebGridRowLayout tempRL in columnSet.Layout)
			{
				if (tempRL.col > rl.col && tempRL.col < rl.col + rl.colSpan && tempRL.row == rl.row)
					width += tempRL.width;
			}
			if (type == null)
				return width + rl.defaultWidth;
			else
				return width + rl.defaultWidth - (rl.col + 1);
		}

		/// <summary>
		/// Row counterpart of GetRLWidth, without the border correction.
		/// </summary>
		private int GetRLHeight(WebGridColumnSet columnSet, WebGridRowLayout rl, string type)
		{
			if (rl.rowSpan == 1)
				return rl.height;

			int height = 0;
			foreach(WebGridRowLayout tempRL in columnSet.Layout)
			{
				if (tempRL.row > rl.row && tempRL.row < rl.row + rl.rowSpan && tempRL.col == rl.col)
					height += tempRL.height;
			}
			return height + rl.defaultHeight;
		}

		/// <summary>
		/// Sums column-0 heights less one per row; the header is not counted.
		/// </summary>
		private int GetCSHeight(WebGridColumnSet columnSet)
		{
			int height = 0, numRow = 0;
			for (int i = 0; i < columnSet.Layout.Count; i ++)
			{
				if (columnSet.Layout[i].col == 0)
				{
					height += columnSet.Layout[i].height;
					numRow ++;
				}
			}
			return height - numRow;
		}

		//Get RowLayout Button's left
		private int GetRLLeft(WebGridColumnSet cs, int col)
		{
			// Sum of the default widths of row-0 cells before the column; callers subtract the
			// border correction.
			int width = 0;
			foreach (WebGridRowLayout rl in cs.Layout)
			{
				if (rl.row == 0 && rl.col < col)
					width += rl.defaultWidth;
			}
			return width;
		}
		
		//Get RowLayout Button's top
		private int GetRLTop(WebGridColumnSet cs, int row)
		{
			// Default heights of column-0 cells above the row, plus the header height when this
			// set shows its header.
			int height = 0;
			foreach (WebGridRowLayout rl in cs.Layout)
			{
				if (rl.col == 0 && rl.row < row)
					height += rl.defaultHeight;
			}
			return height + (cs.HeaderVisible == ColumnVisibility.Visible ? defaultHeight : 0);
		}

		//Get Defaulwidth of RowLayout Button
		private int GetDefaultRLWidth(WebGridColumnSet cs, int row, int col)
		{
			// Returns 0 when no cell has that position.
			int width = 0;
			foreach(WebGridRowLayout rl in cs.Layout)
			{
				if (rl.row == row && rl.col == col)
				{
					width = rl.defaultWidth;
					break;
				}
			}
			return width;
		}

		//Get Defaultheight of RowLayout Button
		private int GetDefaultRLHeight(WebGridColumnSet cs, int row, int col)
		{
			int height = 0;
			foreach(WebGridRowLayout rl in cs.Layout)
			{
				if (rl.row == row && rl.col == col)
				{
					height = rl.defaultHeight;
					break;
				}
			}
			return height;
		}

		//Create Context Menu 
		private void CreateContextMenuItem()
		{
			// (none) clears a cell's member and - becomes a separator; then comes one item per
			// table column, whose text is also the column member name.
			itm = new MenuItem("(none)");
			itm.Click +=new EventHandler(itm_Click);
			cMenu.MenuItems.Add(itm);
			itm = new MenuItem("-");
			cMenu.MenuItems.Add(itm);
			foreach(WebGridColumn column in wTbl.Columns)
			{
				itm = new MenuItem(column.Name);
				itm.Click +=new EventHandler(itm_Click);
				cMenu.MenuItems.Add(itm);
			}
		}
		#endregion

		
		#region Event Implementations
		protected void OnColumnSetHeaderClicked(ColumnSetDesignerEventArgs e)
		{
			if (ColumnSetHeaderClicked != null)
				ColumnSetHeaderClicked(this, e);
		}

		protected void OnRowLayoutClicked(ColumnSetDesignerEventArgs e)
		{
			if (RowLayoutClicked != null)
				RowLayoutClicked(this, e);
		}

		protected void OnColumnSetPropertyChanged(EventArgs e)
		{
			if (ColumnSetPropertyChanged != null)
				ColumnSetPropertyChanged(this, e);
		}

		protected void OnRowLayoutPropertyChanged(EventArgs e)
		{
			if (RowLayoutPropertyChanged != null)
				RowLayoutPropertyChanged(this, e);
		}
		#endregion

		#region Event Handlers
		private void btnHeader_Click(object sender, EventArgs e)
		{
			// The clicked header's set and all its children are highlighted and every other set
			// and child reset; layout is suspended while colours change.
			Control cont = ((Button)sender).Parent;
			container.SuspendLayout();
			foreach(System.Windows.Forms.Control item in container.Controls)
			{
				foreach (System.Windows.Forms.Control b in item.Controls)
				{
					b.BackColor = transparentColor;
				}
				if (item != cont)
				{
					item.BackColor = transparentColor;
				}
				else
				{
					item.BackColor = highlightColor;
				}
			}
			container.ResumeLayout();
			btnContainer = (Button) cont;
			foreach(System.Windows.Forms.Control btnCstCtrl in cont.Controls)
				btnCstCtrl.BackColor = highlightColor;

			btnContainer.Select();
			btnHeader = (Button)sender;
			// Selecting a header clears the active cell, so span changes are ignored until a cell
			// is picked.
			btn = null;

			cs = (WebGridColumnSet)btnContainer.Tag;
			eArgs = new ColumnSetDesignerEventArgs((Button)sender);
			OnColumnSetHeaderClicked(eArgs);
		}
		
		private void btn_Click(object sender, EventArgs e)
		{
			// Only the clicked cell is highlighted and every set button goes back to plain;
			// GetActiveContainer still finds the set through the highlighted child.
			Control ctrl = (Control)sender;
			ctrl.Parent.BackColor = transparentColor;
			foreach(Control cont in container.Controls)
			{
				foreach (Control btnCstCtrl in cont.Controls)
				{
					if (btnCstCtrl != ctrl)
					{
						btnCstCtrl.BackColor = transparentColor;
					}
					else
					{
						btnCstCtrl.BackColor = highlightColor;
					}
				}
				cont.BackColor = transparentColor;
			}
			// The cell, its set button and its row layout become the active ones read by the span
			// and size handlers.
			btn = (Button) ctrl;
			btnContainer = (Button) btn.Parent;
			rl = (WebGridRowLayout) btn.Tag;
			eArgs = new ColumnSetDesignerEventArgs((Button)sender);
			OnRowLayoutClicked(eArgs);
		}

		private void rl_ColSpanChanged(object sender, SpanEventArgs e)
		{
			// Acts on the active rl rather than the sender, and only when a cell is selected and
			// the new span stays within the column count.
			if (btn != null)
			{
				cs = (WebGridColumnSet)btnContainer.Tag;
				maxLevel = cs.columnCount;
				this.col = rl.col;
				this.row = rl.row;
				if (col + rl.colSpan <= this.maxLevel)
				{
					int lastCol = col + rl.colSpan - 1;
					arrRL.Clear();
					foreach(System.Windows.Forms.Control ctrl in btnContainer.Controls)
					{
						if (ctrl.Tag is WebGridRowLayout)
						{
							btnTemp = (Button)ctrl;
							rlTemp = btnTemp.Tag as WebGridRowLayout;
							// Same-row cells to the right are collected when a growing span newly
							// covers an unspanned cell, or a shrinking span uncovers one. A
							// collected cell of a different height stops the change with an
							// exception.
							if (btn != (Button)ctrl && this.col < rlTemp.col && this.row == rlTemp.row)
							{
								if ((rlTemp.col < this.col + rl.colSpan && rl.colSpan > rl.oldColSpan && rlTemp.Spanned == RowLayoutSpan.None) || 
									(this.col + rl.colSpan <= rlTemp.col && rlTemp.col < this.col + rl.oldColSpan && rl.colSpan < rl.oldColSpan))
								{
									if (btn.Height != btnTemp.Height)
									{
										arrRL.Clear();
										throw new Exception("Cannot expand column  with different RowLayout dimension !");
									}
									arrRL.Add(btnTemp);
								}
							}

							// The cell in the span's last column fixes where the button must end.
							if (rlTemp.col == lastCol && rlTemp.row == this.row)
								rlTemp1 = rlTemp;
						}
					}
					int inc = 0;
					// Growing adds the covered cells' widths to rl.width; shrinking takes the
					// uncovered ones off.
					if (rl.colSpan > rl.oldColSpan)
					{
						HideRowLayout(RowLayoutSpan.ColSpanned, ref inc);
						rl.width += inc;
					}
					else
					{
						ShowRowLayout(RowLayoutSpan.ColSpanned, ref inc);
						rl.width = rl.width - inc;
					}
					// A cell at defaultLeft 0 spanning to a column at defaultLeft 99 with
					// defaultWidth 100 becomes 199 wide.
					btn.Width = rlTemp1.defaultLeft + rlTemp1.defaultWidth - rl.defaultLeft;
				}
			}
		}

		//Event RowSpan changed
		private void rl_RowSpanChanged(object sender, SpanEventArgs e)
		{
			// Row counterpart of rl_ColSpanChanged: cells below in the same column are covered or
			// uncovered, their widths must match, and the button's height runs to the bottom of
			// the last covered row.
			if (btn != null)
			{
				maxLevel = csRowCount;
				this.row = rl.row;
				this.col = rl.col;
				if (this.row + rl.rowSpan <= this.maxLevel)
				{
					int lastRow = row + rl.rowSpan - 1;
					arrRL.Clear();
					foreach(System.Windows.Forms.Control ctrl in btnContainer.Controls)
					{
						if (ctrl.Tag is WebGridRowLayout)
						{
							btnTemp = (Button)ctrl;
							rlTemp = btnTemp.Tag as WebGridRowLayout;
							if (btn != (Button)ctrl && this.row < rlTemp.row && this.col == rlTemp.col)
							{
								if ((rlTemp.row < this.row + rl.rowSpan && rl.rowSpan > rl.oldRowSpan && rlTemp.Spanned == RowLayoutSpan.None) || 
									(this.row + rl.rowSpan <= rlTemp.row && rlTemp.row < this.row + rl.oldRowSpan && rl.rowSpan < rl.oldRowSpan))
								{
									if (btn.Width != btnTemp.Width)
									{
										arrRL.Clear();
										throw new Exception("Cannot expand row  with different RowLayout dimension !");
									}
									arrRL.Add(btnTemp);
								}
							}

							if (rlTemp.row == lastRow && rlTemp.col == this.col)
								rlTemp1 = rlTemp;
						}
					}
					int inc = 0;
					if (rl.rowSpan > rl.oldRowSpan)
					{
						HideRowLayout(RowLayoutSpan.RowSpanned, ref inc);
						rl.height += inc;
					}
					else
					{
						ShowRowLayout(RowLayoutSpan.RowSpanned, ref inc);
						rl.height = rl.height - inc;
					}
					btn.Height = rlTemp1.defaultTop + rlTemp1.defaultHeight - rl.defaultTop; 
				}
			}
		}

		//Event CaptionChanged
		private void cs_CaptionChanged(object sender, EventArgs e)
		{
			// Uses cs and btnHeader, the current set and header, not the sender.
			if (btnHeader != null)
				btnHeader.Text = cs.Caption;
		}

		//Event CaptionImageChanged
		private void cs_CaptionImageChanged(object sender, EventArgs e)
		{
			if (btnHeader == null)
				return;

			// The caption image is read from a file path; with an image the text moves to the
			// right.
			if (cs.CaptionImage != null && cs.CaptionImage != "")
			{
				btnHeader.Image = Image.FromFile(cs.CaptionImage);
				btnHeader.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			}
			else
			{
				btnHeader.Image = null;
				btnHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			}
		}

		private void cs_ColumnCountChanged(object sender, EventArgs e)
		{
			// A count of 0 is set back to the old count and rejected with an exception.
			if (cs.columnCount == 0)
			{
				cs.columnCount = cs.oldColumnCount;
				throw new Exception("Column count can't be 0.");
			}

			// Acts on btnContainer. Going from 5 to 3 columns removes columns 3 and 4; going from
			// 2 to 4 adds columns 2 and 3 in every row.
			if (cs.oldColumnCount > cs.columnCount)
			{
				RemoveRowLayout(btnContainer, cs.columnCount - 1, cs.oldColumnCount - 1, RowLayoutSpan.ColSpanned);
			}
			else
			{
				AddRowLayout(btnContainer, cs.oldColumnCount, cs.columnCount, RowLayoutSpan.ColSpanned);
			}
			ReArrangeRowLayout(btnContainer);
			ReArrangeCS();
		}

		private void cs_HeaderVisibleChanged(object sender, EventArgs e)
		{
			// The re-layout shows or hides the header button and moves the cells to match.
			ReArrangeRowLayout(btnContainer);
		}

		//Event when ColumnSet Visibility changed
		private void cs_VisibleChanged(object sender, EventArgs e)
		{
			if (btnContainer != null)
			{
				// The set's button follows its Visible value and the rest are packed again,
				// skipping hidden ones.
				cs = (WebGridColumnSet)btnContainer.Tag;
				btnContainer.Visible = cs.Visible;
				ReArrangeCS();
			}
		}

		private void rl_ColSpanBeforeChanged(object sender, SpanEventArgs e)
		{
			// A span may not run past the last column: with 4 columns a cell in column 2 accepts
			// at most 2, and 3 throws. The check reads the active rl and cs.
			if (e.NewValue > cs.columnCount || cs.columnCount - rl.col - 1 < e.NewValue - 1)
				throw new Exception("Invalid value !");
		}

		private void rl_RowSpanBeforeChanged(object sender, SpanEventArgs e)
		{
			// Same rule for rows, checked against csRowCount.
			if (e.NewValue > csRowCount || csRowCount - rl.row - 1 < e.NewValue - 1)
				throw new Exception("Invalid value !");
		}

		//Event when ColumnMember of RowLayout changed
		private void rl_ColumnMemberChanged(object sender, EventArgs e)
		{
			// The button text follows the member only when the changed layout is the active cell;
			// the old member's menu item is re-enabled and unchecked so another cell can take it.
			WebGridRowLayout _rl = (WebGridRowLayout)sender;
			
			//Change RowLayout's Button Text 
			if (btn != null && btn.Tag == _rl)
				btn.Text = _rl.columnMember;

			//Reset old selected ColumnMember from it ContextMenu
			if	(_rl.oldColumnMember != "" && _rl.oldColumnMember != null)
			{
				MenuItem itm = this.GetMenuItemByText(_rl.oldColumnMember);
				itm.Enabled = true;
				itm.Checked = false;
			}
			if (_rl.columnMember == string.Empty || _rl.columnMember == null)
			{
				ClearSelectedColumnMember(_rl.oldColumnMember);
			}
		}

		//Event when ColumnSet Property Changed
		private void cs_PropertyChanged(object sender, EventArgs e)
		{
			// Forwarded without the original sender; listeners receive this designer and empty
			// arguments.
			OnColumnSetPropertyChanged(EventArgs.Empty);
		}

		//Event when RowLayout Property Changed
		private void rlTemp_PropertyChanged(object sender, EventArgs e)
		{
			OnRowLayoutPropertyChanged(EventArgs.Empty);
		}
	
		//Event when PictureBox DropDown clicked
		private void picDropDown_Click(object sender, EventArgs e)
		{
			Control cont = (Control) sender;
			// Clicking the picture selects its cell first, then opens the menu just below the
			// cell.
			btn_Click(cont.Parent, EventArgs.Empty);
			cMenu.Show(cont.Parent, new Point(0, cont.Parent.Height));
		}

		//Event when ContextMenuItem clicked
		private void itm_Click(object sender, EventArgs e)
		{
			itm = (MenuItem)sender;
			// When the menu was opened on a cell button, that cell becomes the active one;
			// otherwise the current rl is used.
			if (cMenu.SourceControl is Button && cMenu.SourceControl.Tag is WebGridRowLayout)
			{
				btn = (Button)cMenu.SourceControl;
				btnContainer = (Button)btn.Parent;
				rl = (WebGridRowLayout)btn.Tag;
			}
			// (none) clears the member, and rl_ColumnMemberChanged frees its item when the change
			// is raised.
			if (itm.Text == "(none)")
			{
				rl.ColumnMember = "";
				return;
			}
			// A chosen column is checked and disabled so no other cell can pick it until it is
			// freed; the cell's click event is raised again for the host.
			if (!itm.Checked)
			{
				itm.Checked = true;
				itm.Enabled = false;
				rl.ColumnMember = itm.Text;
				eArgs = new ColumnSetDesignerEventArgs(btn);
				OnRowLayoutClicked(eArgs);
			}
		}
		
		private void AssignColumnMember(Button btn, WebGridRowLayout rl)
		{
			// Used while loading: a cell with a member shows it and locks the matching menu item.
			if (rl.ColumnMember != "")
			{
				btn.Text = rl.ColumnMember;
				MenuItem itm = GetMenuItemByText(rl.ColumnMember);
				itm.Enabled = false;
				itm.Checked = true;
			}
		}

		private MenuItem GetMenuItemByText(string text)
		{
			// Returns the first item with exactly that text, or null.
			foreach (MenuItem item in cMenu.MenuItems)
			{
				if (item.Text == text)
					return item;
			}
			return null;
		}



		//Event when LabelResize (Vertical) from RowLayout or ColumnSetHeader mousedown
		private void lblVertResize_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A second mouse down during a drag is ignored. The guide starts at the owning
			// button's right edge in container coordinates, below the header for a cell or at full
			// height for a header, and the owner is selected as if clicked.
			if (!isResizing)
			{
				isResizing = true;
				lblResizing = new Label();
				lblResizing.Width = 1;
				lblResizing.BackColor = Color.Black;
				lblResize = (Label)sender;

				lblResizing.Left = lblResize.Parent.Left + lblResize.Parent.Width;
				btnTemp = (Button)((Control)sender).Parent;
				lblResizing.Left += btnTemp.Parent.Left;
				if (btnTemp.Tag is WebGridRowLayout)
				{
					lblResizing.Height = container.Height - (csHeader == ColumnVisibility.Visible ? defaultHeight : 0);
					lblResizing.Top = csHeader == ColumnVisibility.Visible ? defaultHeight : 0;
					btn_Click(btnTemp, EventArgs.Empty);
				}
				else
				{
					lblResizing.Height = container.Height;
					lblResizing.Top = 0;
					btnHeader_Click(btnTemp, EventArgs.Empty);
				}
				container.Controls.Add(lblResizing);
				lblResizing.BringToFront();
				x = 0;
			}
		}

		//Event when LabelResize (Vertical) from RowLayout or ColumnSetHeader mousemove
		private void lblVertResize_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (isResizing && lblResizing != null)
			{
				lblResize = (Label)sender;
				// e.X is measured from the grip; the guide moves only while the owner's width plus
				// e.X stays above -1. For a header the set's right edge is the base.
				if (lblResize.Parent.Width + e.X > -1)
				{
					x = e.X;
					int left = 0;
					if (lblResize.Parent.Tag is WebGridRowLayout)
					{
						left = lblResize.Parent.Left + lblResize.Parent.Width + lblResize.Parent.Parent.Left;
					}
					else
					{
						left = lblResize.Parent.Parent.Left + lblResize.Parent.Parent.Width;
					}
					lblResizing.Left = left + x - 1; 
				}
			}
		}

		//Event when LabelResize (Vertical) from RowLayout or ColumnSetHeader mouseup
		private void lblVertResize_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (isResizing)
			{
				isResizing = false;
				container.Controls.Remove(lblResizing);
				lblResizing = null;
                btn = (Button)((Control)sender).Parent;
				lblResize = (Label)sender;
				// A cell resizes the last column its span covers; a header leaves col at -1, so
				// the whole set is rescaled by x.
				int col = -1;
				if (lblResize.Parent.Tag is WebGridRowLayout)
				{
					rlTemp = (WebGridRowLayout)lblResize.Parent.Tag;
					col = rlTemp.col + rlTemp.colSpan -1;
				}
				ReCalcRLWidth(lblResize.Parent.Parent, x, col);
				ReArrangeRowLayout(lblResize.Parent.Parent);
				ReArrangeCS();
			}
		}

		//Event when CS Width is changed
		private void cs_WidthChanged(object sender, EventArgs e)
		{
			// A new width on the active set is spread evenly over its columns.
			ReCalcRLWidth(btnContainer, 0, -1);
			ReArrangeRowLayout(btnContainer);
			ReArrangeCS();
		}

		//Event when RL Width is changed
		private void rlTemp_WidthChanged(object sender, EventArgs e)
		{
			// The change since oldWidth goes to the active cell's default width and to every other
			// cell in its column: 100 to 130 adds 30 to each.
			int inc = rl.width - rl.oldWidth;
			rl.defaultWidth = rl.defaultWidth + inc;
			foreach (WebGridRowLayout tempRL in cs.Layout)
			{
				if (tempRL.col == rl.col && tempRL != rl)
				{
					tempRL.width = tempRL.width + inc;
					tempRL.defaultWidth = tempRL.defaultWidth + inc;
				}
			}
			ReArrangeRowLayout(btnContainer);
			ReArrangeCS();
		}

		//Event when LabelResize (Horizontal) from RowLayout or ColumnSetHeader mousedown
		private void lblHorResize_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The guide spans the whole container at the owner's bottom edge, and the owner is
			// selected as if clicked.
			if (!isResizing)
			{
				isResizing = true;
				lblResizing = new Label();
				lblResizing.Height = 1;
				lblResizing.BackColor = Color.Black;
				lblResizing.Left = 0;
				lblResizing.Width = container.Width;
				btnTemp = (Button)((Control)sender).Parent;
				lblResizing.Top = btnTemp.Top + btnTemp.Height + btnTemp.Parent.Top;
				if (btnTemp.Tag is WebGridRowLayout)
				{
                    btn_Click(btnTemp, EventArgs.Empty);
				}
				else
				{
					btnHeader_Click(btnTemp, EventArgs.Empty);
				}
				container.Controls.Add(lblResizing);
				lblResizing.BringToFront();
				y = 0;
			}
		}

		//Event when LabelResize (Horizontal) from RowLayout or ColumnSetHeader mousemove
		private void lblHorResize_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (isResizing && lblResizing != null)
			{
				lblResize = (Label)sender;
				// Same as the vertical move, with e.Y and the owner's bottom edge.
				if (lblResize.Parent.Height + e.Y > -1) 
				{
					y = e.Y;
					int top = lblResize.Parent.Top + lblResize.Parent.Height + lblResize.Parent.Parent.Top;
					lblResizing.Top = top + y - 1;
				}
			}
		}

		//Event when LabelResize (Horizontal) from RowLayout or ColumnSetHeader mouseup
		private void lblHorResize_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (isResizing)
			{
				isResizing = false;
				container.Controls.Remove(lblResizing);
				lblResizing = null;
				btn = (Button)((Control)sender).Parent;
				lblResize = (Label)sender;
				// A cell grows the last row its span covers; a header leaves row at -1, so every
				// header grows.
				int row = -1;
				if (lblResize.Parent.Tag is WebGridRowLayout)
				{
					rlTemp = (WebGridRowLayout)lblResize.Parent.Tag;
					row = rlTemp.row + rlTemp.rowSpan - 1;
				}
				else
				{
					csTemp = lblResize.Parent.Tag as WebGridColumnSet;
				}
				// Applied to every set, so rows and headers stay the same height across sets.
				foreach(System.Windows.Forms.Control ctrl in container.Controls)
				{
					ReCalcRLHeight(ctrl, y, row);
					ReArrangeRowLayout(ctrl);
				}
			}
		}

		//Event when CS Height is changed
		private void cs_HeightChanged(object sender, EventArgs e)
		{
			double inc;
			// The active set already holds its new height, so it is rescaled with no increment,
			// while the other sets get the difference added: 60 to 80 with a 20 header and 2 rows
			// gives every row 30.
			inc = cs.height.Value - cs.oldHeight.Value;
			foreach(Control ctrl in container.Controls)
			{
				if (ctrl == btnContainer)
				{
					ReCalcRLHeight(ctrl, 0, -2);
				}
				else
				{
					ReCalcRLHeight(ctrl, inc, -2);
				}
				ReArrangeRowLayout(ctrl);
			}
		}

		//Event when RL Height is changed
		private void rlTemp_HeightChanged(object sender, EventArgs e)
		{
			// The change is recorded, written into arrRLHeight and added to every other cell in
			// the same row of every set, keeping rows aligned: 20 to 35 adds 15.
			int inc = rl.height - rl.oldHeight;
			rl.oldHeight = rl.height;
			arrRLHeight[rl.row] = rl.height;
			foreach(Control ctrl in container.Controls)
			{
				csTemp = (WebGridColumnSet)ctrl.Tag;
				foreach (WebGridRowLayout tempRL in csTemp.Layout)
				{
					if (tempRL.row == rl.row && tempRL != rl)
					{
						tempRL.height = tempRL.height + inc;
						tempRL.defaultHeight = tempRL.defaultHeight + inc;
					}
				}
				ReArrangeRowLayout(ctrl);
			}
		}
		#endregion
	}
}
