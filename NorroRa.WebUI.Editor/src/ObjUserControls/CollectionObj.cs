/*
 * A WinForms control that edits a collection held in a tree node's Tag, with item names in a list
 * view on the left and the selected item in a property grid on the right. Toolbar clicks are
 * dispatched by button text to helper methods. Each helper changes the list view, the collection
 * and, when the node's XML has ExpandChild="True", the tree node's children. All three are kept in
 * the same order, so one index addresses the same item in each. The parameterless constructor only
 * builds the controls and sets no collection.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using NorroRa.WebUI.Editor.Classes;
using System.Xml;

namespace NorroRa.WebUI.Editor.ObjUserControls
{
	/// <summary>
	/// Summary description for CollectionObj.
	/// </summary>
	public class CollectionObj : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Tree node whose XmlNode attributes (AllowAdd, ExpandChild) steer this editor and whose
		/// child nodes mirror the collection items when expandable.
		/// </summary>
		private ISTreeNode treeNode;
		/// <summary>
		/// The collection taken from treeNode.Tag; every helper casts it to ISCollectionBase.
		/// </summary>
		private object objCollection;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolBar toolBarActions;
		private System.Windows.Forms.TableLayoutPanel tblLytPnlCollection;
		private System.Windows.Forms.ListView lstViewCollection;
		private System.Windows.Forms.PropertyGrid prpGridSelected;
		private System.Windows.Forms.ColumnHeader columnHeader;
		private System.Windows.Forms.ToolBarButton toolBarBtnAdd;
		private System.Windows.Forms.ToolBarButton toolBarBtnRemove;
		private System.Windows.Forms.ToolBarButton toolBarBtnClear;
		private System.Windows.Forms.ToolBarButton toolBarBtnMoveDown;
		private System.Windows.Forms.ToolBarButton toolBarBtnUp;
		private System.Windows.Forms.ImageList imgListToolBar;

		public CollectionObj()
		{
			InitializeComponent();
		}

		public CollectionObj(ref ISTreeNode treeNode)
		{
			InitializeComponent();
			// Enable or disable Add operation
			XmlAttribute allowAddAttribute = treeNode.XmlNode.Attributes["AllowAdd"];
			// Compared after ToLower, so "False" or "FALSE" also disable Add; a missing attribute
			// leaves Add enabled.
			if (allowAddAttribute != null && allowAddAttribute.Value.ToLower() == "false")
			{
				this.toolBarBtnAdd.Enabled = false;
			}
			this.treeNode = treeNode;
			this.objCollection = treeNode.Tag;
			this.Dock = DockStyle.Fill;
            // Populate the listview box with the names of this collection
			IEnumerator e = ((ISCollectionBase)this.objCollection).GetEnumerator();
			while (e.MoveNext())
			{
				NamedObjectBase item = (NamedObjectBase)e.Current;
				ListViewItem newItem = null;
				// An item with a null Name gets a generated name in the list view only; item.Name
				// itself stays null. The items listed so far are passed to the name generator.
				if (item.Name != null)
				{
					newItem = new ListViewItem(item.Name);
				}
				else
				{
					ICollection currItemsView = this.lstViewCollection.Items;
					newItem = new ListViewItem(StaticFunctions.GetNewInstanceName(item.GetType(), currItemsView));
				}
				// The Tag holds the live item, so edits in the property grid change the
				// collection's object directly.
				newItem.Tag = e.Current;
				this.lstViewCollection.Items.Add(newItem);
			}
		}

		private void CollectionObj_Load(object sender, System.EventArgs e)
		{
			this.Dock = DockStyle.Fill;
		}
		/// <summary>
		/// Only the first selected item is shown, since MultiSelect is off; clearing the selection
		/// leaves the grid on the last object.
		/// </summary>
		private void lstViewCollection_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lstViewCollection.SelectedItems.Count > 0)
			{
				this.prpGridSelected.SelectedObject = lstViewCollection.SelectedItems[0].Tag;
			}
		}
		private void toolBarActions_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			// Cases match the buttons' Text values set in InitializeComponent, so renaming a
			// button needs the matching case label changed too.
			switch(e.Button.Text)
			{
				case "Add":
					this.createNewInstance();
					// A new item is always appended, so the last index is the one to select.
					this.setItemAsSelected(this.lstViewCollection.Items.Count -1);
					break;
				case "Remove":
					if (this.lstViewCollection.SelectedItems.Count > 0)
					{
						// The index is read before removal; the item above is then selected, e.g.
						// removing index 3 selects 2, and removing index 0 gives -1, which
						// setItemAsSelected maps to the first item.
						int prevSelectedIndex = this.lstViewCollection.SelectedItems[0].Index;
						this.removeSelected();
						setItemAsSelected(prevSelectedIndex - 1);
					}
					break;
				case "Clear":
					this.clearAll();
					break;
				case "Move Down":
					if (this.lstViewCollection.SelectedItems.Count > 0)
					{
						ListViewItem item = this.lstViewCollection.SelectedItems[0];
						// Out-of-range targets such as Move Up at index 0 (target -1) are rejected
						// inside moveSelectedItem.
						this.moveSelectedItem(item, item.Index, item.Index + 1);
					}
					break;
				case "Move Up":
					if (this.lstViewCollection.SelectedItems.Count > 0)
					{
						ListViewItem item = this.lstViewCollection.SelectedItems[0];
						this.moveSelectedItem(item, item.Index, item.Index - 1);
					}
					break;
				default:
					break;
			}
		}

		#region Helper methods
		private void createNewInstance()
		{
			ISCollectionBase collection = (ISCollectionBase)this.objCollection;
			// Determine what the inner object type is
			PropertyInfo indexerProp = collection.GetType().GetProperty("Item");
			Type innerObjectType = indexerProp.PropertyType;
			
			// Get new name for the newly created object
			ICollection currItemsView = this.lstViewCollection.Items;
			string newItemName = StaticFunctions.GetNewInstanceName(innerObjectType, currItemsView);
			// Insert new instance, then find it again, in order 
			// to get a reference to the object inserted
			object rtnVal = System.Activator.CreateInstance(innerObjectType);
			// Insert at index Count appends; the name is set after insertion.
			collection.IntInsert(collection.Count, (INamedObject)rtnVal);	
			// Set the new object's name
			((NamedObjectBase)rtnVal).Name = newItemName;
			
			// Add the new item to the lstViewCollection's view
			ListViewItem newItem = new ListViewItem(newItemName);
			newItem.Tag = rtnVal;
			// If the inner type has a "Position" property, set its value accordingly
			PropertyInfo positionProp = rtnVal.GetType().GetProperty("Position");
			if (positionProp != null && positionProp.CanWrite)
			{
				// After the append Count - 1 is the new item's zero-based index, e.g. 3 existing
				// items give Position 3.
				positionProp.SetValue(rtnVal, collection.Count - 1, null);
			}
			this.lstViewCollection.Items.Add(newItem);

			XmlNode node = this.treeNode.XmlNode;
			if (this.IsNodeExpandable(node))
			{
				ISTreeNode newTreeNode = new ISTreeNode(NodeType.Normal, node, newItemName);
				newTreeNode.Tag = rtnVal;
				// The icon index comes from the parent XML node's ImgIndex attribute and must
				// parse as an integer.
				XmlAttribute expandIconIndex = node.ParentNode.Attributes["ImgIndex"];
				if (expandIconIndex != null)
				{
					newTreeNode.ImageIndex = newTreeNode.SelectedImageIndex = int.Parse(expandIconIndex.Value);
				}
				this.treeNode.Nodes.Add(newTreeNode);
				// For nested collections the new item's own subtree is generated from the parent
				// XML node with the new object.
				if (this.treeNode.NodeType == NodeType.NestedColletion)
				{
					ISTreeGenerator nestedColTreeGen = new ISTreeGenerator(false);
					nestedColTreeGen.PopulateTreeView(node.ParentNode, newTreeNode.Nodes, rtnVal);
				}
			}
		}
		private void removeSelected()
		{
			if (this.lstViewCollection.SelectedItems.Count > 0)
			{
				ISCollectionBase collection = (ISCollectionBase)this.objCollection;
				int selIndex = this.lstViewCollection.SelectedItems[0].Index;
				// The grid is cleared first so it stops showing the object being removed.
				this.prpGridSelected.SelectedObject = null;

				// One index is used for list view, collection and tree children, relying on their
				// matching order.
				this.lstViewCollection.Items.RemoveAt(selIndex);
				collection.RemoveAt(selIndex);
				StaticFunctions.manualISCollectionIndexing(collection);

				XmlNode node = this.treeNode.XmlNode;
				if (this.IsNodeExpandable(node))
				{
					this.treeNode.Nodes.RemoveAt(selIndex);
				}
			}
		}
		private void clearAll()
		{
			ISCollectionBase collection = (ISCollectionBase)this.objCollection;
			this.lstViewCollection.Items.Clear();
			collection.Clear();
			XmlNode node = this.treeNode.XmlNode;
			if (this.IsNodeExpandable(node))
			{
				this.treeNode.Nodes.Clear();
			}
		}
		/// <summary>
		/// The range check uses collection.Count; e.g. Move Down on index 1 of 4 gives target 2, so
		/// the item is removed and reinserted at 2 in both list view and collection.
		/// </summary>
		private void moveSelectedItem(ListViewItem item, int oldIndex, int newIndex)
		{
			ISCollectionBase collection = (ISCollectionBase)this.objCollection;
			if (newIndex >= 0 && newIndex < collection.Count)
			{
				this.lstViewCollection.Items.Remove(item);
				this.lstViewCollection.Items.Insert(newIndex, item);
				
				collection.RemoveAt(oldIndex);
				collection.IntInsert(newIndex, (INamedObject)item.Tag);
			}
            // Runs whether or not the move took place.
            StaticFunctions.manualISCollectionIndexing(collection);
			
			XmlNode node = this.treeNode.XmlNode;
			if (this.IsNodeExpandable(node))
			{
				// The tree child is taken out and reinserted with the same indices as the list
				// view and collection.
				TreeNode clickedItemTreeNode = this.treeNode.Nodes[oldIndex];
			    this.treeNode.Nodes.RemoveAt(oldIndex);
				this.treeNode.Nodes.Insert(newIndex, clickedItemTreeNode);
			}
		}
		private bool IsNodeExpandable(XmlNode node)
		{
			XmlAttribute expandNodeAttrib = node.Attributes["ExpandChild"];
			// Compared case-sensitively to "True", unlike AllowAdd.
			if (expandNodeAttrib != null && expandNodeAttrib.Value == "True")
			{
				return true;
			}
			return false;
		}
		private void setItemAsSelected(int index)
		{
			// On an empty list nothing is selected; a negative index selects the first item, and
			// the index has no upper bound check.
			if (this.lstViewCollection.Items.Count > 0)
			{
				if (index >= 0)
				{
					this.lstViewCollection.Items[index].Selected = true;
				}
				else
				{
					this.lstViewCollection.Items[0].Selected = true;
				}
			}
		}
		#endregion

        #region Component Designer generated code
		/// <summary>
		/// The components container, which owns the image list, is disposed only when disposing is
		/// true.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionObj));
            this.toolBarActions = new System.Windows.Forms.ToolBar();
            this.toolBarBtnAdd = new System.Windows.Forms.ToolBarButton();
            this.toolBarBtnRemove = new System.Windows.Forms.ToolBarButton();
            this.toolBarBtnClear = new System.Windows.Forms.ToolBarButton();
            this.toolBarBtnMoveDown = new System.Windows.Forms.ToolBarButton();
            this.toolBarBtnUp = new System.Windows.Forms.ToolBarButton();
            this.imgListToolBar = new System.Windows.Forms.ImageList(this.components);
            this.tblLytPnlCollection = new System.Windows.Forms.TableLayoutPanel();
            this.lstViewCollection = new System.Windows.Forms.ListView();
            this.columnHeader = new System.Windows.Forms.ColumnHeader();
            this.prpGridSelected = new System.Windows.Forms.PropertyGrid();
            this.tblLytPnlCollection.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolBarActions
            // 
            this.toolBarActions.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.toolBarActions.AutoSize = false;
            this.toolBarActions.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
            this.toolBarBtnAdd,
            this.toolBarBtnRemove,
            this.toolBarBtnClear,
            this.toolBarBtnMoveDown,
            this.toolBarBtnUp});
            this.toolBarActions.ButtonSize = new System.Drawing.Size(90, 22);
            this.toolBarActions.DropDownArrows = true;
            this.toolBarActions.ImageList = this.imgListToolBar;
            this.toolBarActions.Location = new System.Drawing.Point(0, 0);
            this.toolBarActions.Name = "toolBarActions";
            this.toolBarActions.ShowToolTips = true;
            this.toolBarActions.Size = new System.Drawing.Size(530, 25);
            this.toolBarActions.TabIndex = 2;
            this.toolBarActions.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
            this.toolBarActions.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarActions_ButtonClick);
            // 
            // toolBarBtnAdd
            // 
            this.toolBarBtnAdd.ImageIndex = 0;
            this.toolBarBtnAdd.Name = "toolBarBtnAdd";
            this.toolBarBtnAdd.Text = "Add";
            // 
            // toolBarBtnRemove
            // 
            this.toolBarBtnRemove.ImageIndex = 1;
            this.toolBarBtnRemove.Name = "toolBarBtnRemove";
            this.toolBarBtnRemove.Text = "Remove";
            // 
            // toolBarBtnClear
            // 
            this.toolBarBtnClear.ImageIndex = 1;
            this.toolBarBtnClear.Name = "toolBarBtnClear";
            this.toolBarBtnClear.Text = "Clear";
            // 
            // toolBarBtnMoveDown
            // 
            this.toolBarBtnMoveDown.ImageIndex = 2;
            this.toolBarBtnMoveDown.Name = "toolBarBtnMoveDown";
            this.toolBarBtnMoveDown.Text = "Move Down";
            // 
            // toolBarBtnUp
            // 
            this.toolBarBtnUp.ImageIndex = 3;
            this.toolBarBtnUp.Name = "toolBarBtnUp";
            this.toolBarBtnUp.Text = "Move Up";
            // 
            // imgListToolBar
            // 
            // The toolbar images ship as embedded images beside this class.
            foreach (string image in new string[] { "ni0063-16.ico", "Delete.gif", "MoveDown.gif", "MoveUp.gif" })
                this.imgListToolBar.Images.Add(new System.Drawing.Bitmap(typeof(CollectionObj), image));
            this.imgListToolBar.Images.SetKeyName(0, "ni0063-16.ico");
            this.imgListToolBar.Images.SetKeyName(1, "Delete.gif");
            this.imgListToolBar.Images.SetKeyName(2, "MoveDown.gif");
            this.imgListToolBar.Images.SetKeyName(3, "MoveUp.gif");
            // 
            // tblLytPnlCollection
            // 
            this.tblLytPnlCollection.ColumnCount = 2;
            this.tblLytPnlCollection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.28302F));
            this.tblLytPnlCollection.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.71698F));
            this.tblLytPnlCollection.Controls.Add(this.lstViewCollection, 0, 0);
            this.tblLytPnlCollection.Controls.Add(this.prpGridSelected, 1, 0);
            this.tblLytPnlCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblLytPnlCollection.Location = new System.Drawing.Point(0, 25);
            this.tblLytPnlCollection.Name = "tblLytPnlCollection";
            this.tblLytPnlCollection.RowCount = 1;
            this.tblLytPnlCollection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLytPnlCollection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLytPnlCollection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblLytPnlCollection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLytPnlCollection.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblLytPnlCollection.Size = new System.Drawing.Size(530, 315);
            this.tblLytPnlCollection.TabIndex = 4;
            // 
            // lstViewCollection
            // 
            this.lstViewCollection.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader});
            this.lstViewCollection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstViewCollection.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstViewCollection.FullRowSelect = true;
            this.lstViewCollection.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstViewCollection.HideSelection = false;
            this.lstViewCollection.Location = new System.Drawing.Point(3, 3);
            this.lstViewCollection.MultiSelect = false;
            this.lstViewCollection.Name = "lstViewCollection";
            this.lstViewCollection.Size = new System.Drawing.Size(128, 309);
            this.lstViewCollection.TabIndex = 0;
            this.lstViewCollection.View = System.Windows.Forms.View.Details;
            this.lstViewCollection.SelectedIndexChanged += new System.EventHandler(this.lstViewCollection_SelectedIndexChanged);
            // 
            // columnHeader
            // 
            this.columnHeader.Name = "columnHeader";
            this.columnHeader.Width = 110;
            // 
            // prpGridSelected
            // 
            this.prpGridSelected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.prpGridSelected.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.prpGridSelected.Location = new System.Drawing.Point(137, 3);
            this.prpGridSelected.Name = "prpGridSelected";
            this.prpGridSelected.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
            this.prpGridSelected.Size = new System.Drawing.Size(390, 309);
            this.prpGridSelected.TabIndex = 1;
            // 
            // CollectionObj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tblLytPnlCollection);
            this.Controls.Add(this.toolBarActions);
            this.Name = "CollectionObj";
            this.Size = new System.Drawing.Size(530, 340);
            this.Load += new System.EventHandler(this.CollectionObj_Load);
            this.tblLytPnlCollection.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		
		#endregion
        #endregion
	}
}
