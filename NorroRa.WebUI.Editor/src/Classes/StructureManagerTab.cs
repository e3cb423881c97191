/*
 * A tab page for managing saved structure files for the edited control. It lists the files in a
 * structure folder, lets the user load, save or apply one, and resets the bound objects to start a
 * new structure. Load and save call, by reflection, methods on the edited control whose names come
 * from LoadMethod and SaveMethod, each taking a file path. After any change to the bound objects,
 * ReGenerateTreeNode asks the hosting GlobalDesigner form to rebuild its tree. The file list is
 * built the first time SelectedIndexChanged runs and rebuilt after each save, and building it also
 * sets the folder that the file dialogs open in.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

namespace NorroRa.WebUI.Editor.Classes
{
    /// <summary>
    /// Structure Manager Tab
    /// </summary>
    public class StructureManagerTab : TabPage
    {
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.Button btnApplyStruct;
        private System.Windows.Forms.Button btnNewStruct;
        private System.Windows.Forms.Button btnSaveStruct;
        private System.Windows.Forms.Button btnLoadStruct;
        /// <summary>
        /// Left-hand tree: a single root node, tNodeStruct, with one StructTreeNode child per
        /// structure file.
        /// </summary>
        private System.Windows.Forms.TreeView treeViewStruct;
        /// <summary>
        /// Root of the file list; it is never a StructTreeNode, which is why selection handling
        /// checks for a parent.
        /// </summary>
        private System.Windows.Forms.TreeNode tNodeStruct;
        private System.Windows.Forms.Panel pnlActions;
        private System.Windows.Forms.Panel pnlSelected;
        private System.Windows.Forms.TableLayoutPanel tblLytPnlSelected;
        private System.Windows.Forms.Label lblSelectedStruct;
        private Label lblSelectedStructName;
        private Label lblCreateDate;
        private Label lblSelectedStructCreateDate;
        private Label lblModifiedDate;
        private Label lblSelectedStructModifiedDate;
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Set after the first listing so that later tab selections do not add duplicate file
        /// nodes.
        /// </summary>
        private bool StructureListed;

        /// <summary>
        /// Nodes that New Structure resets; each entry must be an ISTreeNode, and the list must be
        /// assigned before the button is used.
        /// </summary>
        public List<TreeNode> TreeNodesStruct;
        /// <summary>
        /// Names of public methods on the edited control that take one string file path; they are
        /// looked up by name on every use.
        /// </summary>
        public string LoadMethod;
        public string SaveMethod;
        /// <summary>
        /// Null until ListAvailableStructure runs, so the file dialogs open in their default folder
        /// until then.
        /// </summary>
        private string structFolder = null;

        /// <summary>
        /// Target for the reflective load and save calls and the root for reading InstallFolder and
        /// Product information.
        /// </summary>
        private System.Web.UI.Control NorroRaControl;

        /// <summary>
        /// Initializes a new instance of the <see cref="StructureManagerTab"/> class.
        /// </summary>
        public StructureManagerTab()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StructureManagerTab"/> class.
        /// </summary>
        public StructureManagerTab(System.ComponentModel.IContainer container)
            : base()
        {
            // The tab is registered with the supplied container before its child controls are
            // built.
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="StructureManagerTab"/> class.
        /// </summary>
        /// <param name="ISControl">The control being edited</param>
        public StructureManagerTab(System.Web.UI.Control ISControl):base()
        {
            InitializeComponent();
            // The NorroRaControl constructor is the only one that sets the edited control. With
            // the others, load, save and listing fail.
            this.NorroRaControl = ISControl;
        }

        /// <summary>
        /// Gets or sets the SplitterDistance. 
        /// </summary>
        public int SplitterDistance
        {
            // Forwards directly to the inner SplitContainer, which exists once InitializeComponent
            // has run.
            get { return this.splitContainer.SplitterDistance; }
            set { this.splitContainer.SplitterDistance = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false. </param>
        protected override void Dispose(bool disposing)
        {
            // components holds the container created in InitializeComponent; the child controls
            // are disposed through the base TabPage.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Creates every child control first, then wires layout and events in
        /// StructureManagerTabObjectsConfiguration, which expects all of these fields to be
        /// non-null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.btnApplyStruct = new System.Windows.Forms.Button();
            this.btnNewStruct = new System.Windows.Forms.Button();
            this.btnSaveStruct = new System.Windows.Forms.Button();
            this.btnLoadStruct = new System.Windows.Forms.Button();
            this.treeViewStruct = new System.Windows.Forms.TreeView();
            this.pnlSelected = new System.Windows.Forms.Panel();
            this.pnlActions = new System.Windows.Forms.Panel();
            this.tblLytPnlSelected = new System.Windows.Forms.TableLayoutPanel();
            this.lblSelectedStruct = new System.Windows.Forms.Label();
            this.lblCreateDate = new System.Windows.Forms.Label();
            this.lblSelectedStructName = new System.Windows.Forms.Label();
            this.lblSelectedStructCreateDate = new System.Windows.Forms.Label();
            this.lblModifiedDate = new System.Windows.Forms.Label();
            this.lblSelectedStructModifiedDate = new System.Windows.Forms.Label();
            this.tNodeStruct = new System.Windows.Forms.TreeNode("Available Structure");

            StructureManagerTabObjectsConfiguration();

            this.Text = "Structure Manager";
        }

        /// <summary>
        /// Configure Structure Manager Tab Objects 
        /// </summary>
        private void StructureManagerTabObjectsConfiguration()
        {
            //----------------------------------------------
            // splitContainer
            this.Controls.Add(this.splitContainer);
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(3, 3);
            this.splitContainer.SplitterWidth = 3;
            this.splitContainer.Name = "splitContainer";
            // The structure tree fills Panel1; Panel2 holds the action buttons and the details of
            // the selection.
            this.splitContainer.Panel1.Controls.Add(this.treeViewStruct);
            this.splitContainer.Panel1.Padding = new Padding(1);
            //----------------------------------------------

            // treeViewStruct
            this.treeViewStruct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewStruct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeViewStruct.Location = new System.Drawing.Point(1, 1);
            this.treeViewStruct.Name = "treeViewStruct";
            this.treeViewStruct.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            this.tNodeStruct});
            this.treeViewStruct.Size = new System.Drawing.Size(348, 271);
            // The selection handler fills the detail labels and turns Apply on or off.
            this.treeViewStruct.AfterSelect += new TreeViewEventHandler(treeViewStruct_AfterSelect);
            //----------------------------------------------

            // splitContainer Panel2
            this.splitContainer.Panel2.Controls.Add(this.pnlSelected);
            // pnlSelected is docked to the bottom and pnlActions to the top of Panel2, one above
            // the other.
            this.splitContainer.Panel2.Controls.Add(this.pnlActions);
            this.splitContainer.Panel2.Padding = new Padding(1);
            // Keeps Panel2 at least 150 pixels wide so the 121-pixel buttons stay visible.
            this.splitContainer.Panel2MinSize = 150;
            //----------------------------------------------
            
            // pnlActions
            this.pnlActions.Dock = DockStyle.Top;
            this.pnlActions.Controls.Add(this.btnNewStruct);
            this.pnlActions.Controls.Add(this.btnSaveStruct);
            this.pnlActions.Controls.Add(this.btnLoadStruct);
            //----------------------------------------------
            
            // btnNewStruct
            this.btnNewStruct.Location = new System.Drawing.Point(5, 0);
            this.btnNewStruct.Name = "btnNewStruct";
            this.btnNewStruct.Size = new System.Drawing.Size(121, 23);
            this.btnNewStruct.Text = "New Structure";
            this.btnNewStruct.FlatStyle = FlatStyle.Popup;
            this.btnNewStruct.Click += new System.EventHandler(this.btnNewStruct_Click);
            //----------------------------------------------

            // btnLoadStruct
            this.btnLoadStruct.Location = new System.Drawing.Point(5, 29);
            this.btnLoadStruct.Name = "btnLoadStruct";
            this.btnLoadStruct.Size = new System.Drawing.Size(121, 23);
            this.btnLoadStruct.Text = "Load Structure";
            this.btnLoadStruct.FlatStyle = FlatStyle.Popup;
            this.btnLoadStruct.Click += new System.EventHandler(this.btnLoadStruct_Click);
            //----------------------------------------------

            // btnSaveStruct
            this.btnSaveStruct.Location = new System.Drawing.Point(5, 58);
            this.btnSaveStruct.Name = "btnSaveStruct";
            this.btnSaveStruct.Size = new System.Drawing.Size(121, 23);
            this.btnSaveStruct.Text = "Save Structure";
            this.btnSaveStruct.FlatStyle = FlatStyle.Popup;
            this.btnSaveStruct.Click += new System.EventHandler(this.btnSaveStruct_Click);
            //----------------------------------------------
            

            // pnlSelected
            this.pnlSelected.Controls.Add(this.tblLytPnlSelected);
            this.pnlSelected.Dock = DockStyle.Bottom;
            this.pnlSelected.Location = new System.Drawing.Point(1, 116);
            this.pnlSelected.Name = "pnlSelected";
            this.pnlSelected.Height = 255;
            this.pnlSelected.BorderStyle = BorderStyle.FixedSingle;

            // tblLytPnlSelected
            this.tblLytPnlSelected.ColumnCount = 1;
            this.tblLytPnlSelected.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            // Seven auto-sized rows, one for each control added below, in the order they are
            // added.
            this.tblLytPnlSelected.RowCount = 7;
            for (int i = 0; i < this.tblLytPnlSelected.RowCount; i++)
            {
                this.tblLytPnlSelected.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            // Rows are appended if more controls are added than rows exist.
            this.tblLytPnlSelected.GrowStyle = TableLayoutPanelGrowStyle.AddRows;
            // Add order sets the rows from top to bottom: title, name, Created caption, date,
            // Modified caption, date, then the Apply button.
            this.tblLytPnlSelected.Controls.Add(this.lblSelectedStruct);
            this.tblLytPnlSelected.Controls.Add(this.lblSelectedStructName);
            this.tblLytPnlSelected.Controls.Add(this.lblCreateDate);
            this.tblLytPnlSelected.Controls.Add(this.lblSelectedStructCreateDate);
            this.tblLytPnlSelected.Controls.Add(this.lblModifiedDate);
            this.tblLytPnlSelected.Controls.Add(this.lblSelectedStructModifiedDate);
            this.tblLytPnlSelected.Controls.Add(this.btnApplyStruct);
            this.tblLytPnlSelected.Dock = DockStyle.Fill;
            //----------------------------------------------------
                
            this.lblSelectedStruct.AutoSize = true;
            this.lblSelectedStruct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedStruct.Name = "lblSelectedStruct";
            this.lblSelectedStruct.Size = new System.Drawing.Size(113, 13);
            this.lblSelectedStruct.TabIndex = 0;
            this.lblSelectedStruct.Text = "Selected Structure:";
            this.lblSelectedStruct.Margin = new Padding(4);
            //----------------------------------------------


            this.lblSelectedStructName.AutoSize = true;
            this.lblSelectedStructName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedStructName.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.lblSelectedStructName.Name = "lblSelectedStructName";
            this.lblSelectedStructName.Size = new System.Drawing.Size(70, 15);
            this.lblSelectedStructName.Padding = new Padding(6,0,0,0);
            //----------------------------------------------
                
            this.lblCreateDate.AutoSize = true;
            this.lblCreateDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreateDate.Name = "lblCreateDate";
            this.lblCreateDate.Size = new System.Drawing.Size(113, 13);
            this.lblCreateDate.TabIndex = 0;
            this.lblCreateDate.Text = "Created:";            
            this.lblCreateDate.Margin = new Padding(4,8,0,0);
            // Captions stay hidden until a file node is selected; the date labels next to them
            // stay empty until then.
            this.lblCreateDate.Visible = false;
            //----------------------------------------------
            
            this.lblSelectedStructCreateDate.AutoSize = true;
            this.lblSelectedStructCreateDate.Name = "lblSelectedStructName";
            this.lblSelectedStructCreateDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedStructCreateDate.ForeColor = System.Drawing.Color.Sienna;
            this.lblSelectedStructCreateDate.Dock = DockStyle.Fill;
            this.lblSelectedStructCreateDate.Size = new System.Drawing.Size(70, 15);
            this.lblSelectedStructCreateDate.Margin = new Padding(6,4,0,0);
            //----------------------------------------------
            
            this.lblModifiedDate.AutoSize = true;
            this.lblModifiedDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblModifiedDate.Name = "lblModifiedDate";
            this.lblModifiedDate.Size = new System.Drawing.Size(113, 13);
            this.lblModifiedDate.TabIndex = 0;
            this.lblModifiedDate.Text = "Modified:";
            this.lblModifiedDate.Margin = new Padding(4, 8, 0, 0);
            this.lblModifiedDate.Visible = false;
            //----------------------------------------------
            
            this.lblSelectedStructModifiedDate.AutoSize = true;
            this.lblSelectedStructModifiedDate.Name = "lblSelectedStructName";
            this.lblSelectedStructModifiedDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedStructModifiedDate.ForeColor = System.Drawing.Color.Sienna;
            this.lblSelectedStructModifiedDate.Dock = DockStyle.Fill;
            this.lblSelectedStructModifiedDate.Size = new System.Drawing.Size(70, 15);
            this.lblSelectedStructModifiedDate.Margin = new Padding(6, 4, 0, 8);
            //----------------------------------------------
            
            // btnApplyStruct
            this.btnApplyStruct.Location = new System.Drawing.Point(5, 0);
            this.btnApplyStruct.Name = "btnApplyStruct";
            this.btnApplyStruct.Size = new System.Drawing.Size(121, 23);
            this.btnApplyStruct.Text = "Apply Structure";
            // Disabled until a file node is selected, which ensures that SelectedNode is a
            // StructTreeNode when the button is clicked.
            this.btnApplyStruct.Enabled = false;
            this.btnApplyStruct.Click += new System.EventHandler(this.btnApplyStruct_Click);
            this.btnApplyStruct.FlatStyle = FlatStyle.Popup;
        }
        #endregion

        #region Button Events
        /// <summary>
        /// Create new Structure
        /// </summary>
        private void btnNewStruct_Click(object sender, EventArgs e)
        {
            // Normal nodes get a fresh instance of their bound object's runtime type, written back
            // through the PairTo path of their XML element. Collection nodes have both their tree
            // children and the underlying collection cleared. Nodes of any other type are left as
            // they are.
            foreach (TreeNode tNode in TreeNodesStruct)
            {
                ISTreeNode iSTreeNode = (ISTreeNode)tNode;
                object obj = tNode.Tag;
                if (iSTreeNode.NodeType == NodeType.Normal)
                {
                    // The bound object's type needs a public parameterless constructor, and the
                    // Tag must not be null.
                    object newObject = Activator.CreateInstance(obj.GetType());
                    StaticFunctions.SetPropertyValue(iSTreeNode.XmlNode, newObject);
                }
                else if (iSTreeNode.NodeType == NodeType.Collection)
                {
                    iSTreeNode.Nodes.Clear();
                    var iColl = (ISCollectionBase)obj;
                    iColl.Clear();
                }
            }
            // Rebuilds the designer tree so that it shows the reset objects.
            ReGenerateTreeNode();
        }

        /// <summary>
        /// Loads Structure
        /// </summary>
        private void btnLoadStruct_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = structFolder;
            openFileDialog.Filter = "Xml files (*.xml)|*.xml|All files (*.*)|*.*";

            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The edited control reads the chosen file, and the designer tree is rebuilt from
                // the loaded state.
                InvokeMethodLoadSave(LoadMethod, openFileDialog.FileName);
                ReGenerateTreeNode();
            }
        }

        /// <summary>
        /// Saves Structure
        /// </summary>
        private void btnSaveStruct_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.InitialDirectory = structFolder;
            saveFileDialog.Filter = "Xml files (*.xml)|*.xml|All files (*.*)|*.*";

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // After saving, the file list is cleared and read again from the folder so that a
                // new file appears.
                InvokeMethodLoadSave(SaveMethod, saveFileDialog.FileName);
                tNodeStruct.Nodes.Clear();
                ListAvailableStructure();
            }
            saveFileDialog.Dispose();
        }


        /// <summary>
        /// Applies the Structure
        /// </summary>
        private void btnApplyStruct_Click(object sender, EventArgs e)
        {
            // The Apply button is enabled only for child nodes, and every child node is created as
            // a StructTreeNode, so this cast holds.
            StructTreeNode newtreeNode = (StructTreeNode)treeViewStruct.SelectedNode;
            string selectedStructPath = newtreeNode.DataFile.ToString();

            // The file may have been removed since the list was built; in that case only a message
            // is shown.
            if (File.Exists(selectedStructPath))
            {
                InvokeMethodLoadSave(LoadMethod, selectedStructPath);
                ReGenerateTreeNode();
            }
            else
            {
                MessageBox.Show(selectedStructPath + " not found");
            }
        }
        
        /// <summary>
        /// Method for Load and Save
        /// </summary>
        private void InvokeMethodLoadSave(string MethodName, string FilePath)
        {
            // Finds a public instance method with exactly one string parameter on the control's
            // runtime type. Any error, including a null method name or an exception thrown by the
            // invoked method, is shown in a message box and not rethrown.
            try
            {
                Type type = this.NorroRaControl.GetType();
                System.Reflection.MethodInfo method = type.GetMethod(MethodName, new Type[] { typeof(String) });

                if (method != null)
                {
                    Object[] argument = new Object[] { FilePath };
                    method.Invoke(this.NorroRaControl, argument);
                }
                else
                {
                    MessageBox.Show("MethodName" + MethodName + "not found");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Method to generate the Tree view 
        /// </summary>
        private void ReGenerateTreeNode()
        {
            // The tab must be hosted in a GlobalDesigner form; the cast fails otherwise.
            GlobalDesigner globalDesigner = (GlobalDesigner)this.FindForm();
            globalDesigner.GenerateTreeView();
            // Shown after every rebuild, whether it came from New, Load or Apply.
            MessageBox.Show("New Structure Applied");
        }
        #endregion

        #region Tree Events

        /// <summary>
        /// Selected Index Changed in Tree View
        /// </summary>
        private void treeViewStruct_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Only file nodes have a parent; selecting the root clears the details and disables
            // Apply.
            if (e.Node.Parent != null)
            {
                this.lblSelectedStructName.Text = e.Node.Text;
                this.lblSelectedStructCreateDate.Text = ((StructTreeNode)e.Node).CreateDate;
                this.lblSelectedStructModifiedDate.Text = ((StructTreeNode)e.Node).ModifiedDate;
                this.lblModifiedDate.Visible = true;
                this.lblCreateDate.Visible = true;
                this.btnApplyStruct.Enabled = true;
            }
            else
            {
                this.lblSelectedStructName.Text = "";
                this.lblSelectedStructCreateDate.Text = "";
                this.lblSelectedStructModifiedDate.Text = "";
                this.lblModifiedDate.Visible = false;
                this.lblCreateDate.Visible = false;
                this.btnApplyStruct.Enabled = false;
            }
        }
        /// <summary>
        /// List Structure Once only
        /// when Load/Save tab is selected
        /// </summary>
        public void SelectedIndexChanged()
        {
            // Lists the files only once; after that the list is refreshed only by saving.
            if (!StructureListed)
            {
                ListAvailableStructure();
                StructureListed = true;
            }
        }
        /// <summary>
        /// List historical Structure
        /// as node when tab is selected
        /// </summary>
        private void ListAvailableStructure()
        {
            // The folder is InstallFolder plus Structure; for example, InstallFolder Inst with a
            // collection product of type Grid gives Inst\Structure\Grid. Failures in these reads
            // are not caught here.
            structFolder = Path.Combine((string)StaticFunctions.GetNestedPropertyValue("InstallFolder", NorroRaControl), "Structure");
            bool isCollection = (bool)StaticFunctions.GetNestedPropertyValue("Product.IsCollection", NorroRaControl);
            string objectType = (string)StaticFunctions.GetNestedPropertyValue("Product.ProductType.Name", NorroRaControl);
            
            if (isCollection)
            { 
                structFolder = Path.Combine(structFolder, objectType);
            }
            if (Directory.Exists(structFolder))
            {
                DirectoryInfo dirInfo = new DirectoryInfo(structFolder);
                // Every file in the folder is listed, whatever its extension, with no recursion
                // into subfolders.
                foreach (FileInfo fileInfo in dirInfo.GetFiles("*.*"))
                {
                    StructTreeNode newtreeNode = new StructTreeNode(fileInfo.Name);
                    newtreeNode.DataFile = Path.Combine(structFolder, fileInfo.Name);
                    // Dates are stored as long date strings in the current culture and shown as
                    // they are when the node is selected.
                    newtreeNode.CreateDate = fileInfo.CreationTime.ToLongDateString();
                    newtreeNode.ModifiedDate = fileInfo.LastWriteTime.ToLongDateString();
                    tNodeStruct.Nodes.Add(newtreeNode);
                }
            }
            //No directory is found no need to throw error instead create a new directory
            else
            {
                // A missing folder is created, so the list stays empty and later dialogs open in a
                // folder that exists.
                DirectoryInfo dirInfo = Directory.CreateDirectory(structFolder);
            }
        }        
        #endregion
    }
}
