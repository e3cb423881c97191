using System.Drawing;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid
{
	public partial class ColumnSetDesigner
	{
		private void InitializeComponent()
		{
			this.pnlMain = new Panel();
			this.pnlUI = new Panel();
			this.lbWarning = new Label();
			this.pnlProperty = new Panel();
			this.pnlColumnProps = new Panel();
			this.lbColumnProps = new Label();
			this.pgridCSProps = new PropertyGrid();
			this.pnlRowLayoutProps = new Panel();
			this.lbRLProps = new Label();
			this.pgridRLProps = new PropertyGrid();
			this.btnAddCS = new Button();
			this.btnDelCS = new Button();
			this.btnAddRL = new Button();
			this.btnClose = new Button();
			this.lbDispRowCount = new Label();
			this.nudDispRowCount = new NumericUpDown();
			this.lblHeader = new Label();
			this.cmbHeader = new ComboBox();
			this.SuspendLayout();
			// pnlMain: the column sets are drawn as buttons in pnlUI, under the warning line
			this.pnlMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pnlMain.BorderStyle = BorderStyle.FixedSingle;
			this.pnlMain.Location = new Point(8, 40);
			this.pnlMain.Size = new Size(520, 400);
			this.pnlMain.Controls.Add(this.pnlUI);
			this.pnlMain.Controls.Add(this.lbWarning);
			this.lbWarning.Dock = DockStyle.Top;
			this.lbWarning.ForeColor = Color.Maroon;
			this.lbWarning.Height = 20;
			this.lbWarning.Text = "No active columnset. Please add new columnset by clicking Add ColumnSet button.";
			this.pnlUI.AutoScroll = true;
			this.pnlUI.BackColor = Color.White;
			this.pnlUI.Dock = DockStyle.Fill;
			// pnlProperty: column set / column properties above, row layout properties below
			this.pnlProperty.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.pnlProperty.Location = new Point(536, 40);
			this.pnlProperty.Size = new Size(260, 400);
			this.pnlProperty.Controls.Add(this.pnlColumnProps);
			this.pnlProperty.Controls.Add(this.pnlRowLayoutProps);
			this.pnlColumnProps.Dock = DockStyle.Fill;
			this.pnlColumnProps.Controls.Add(this.pgridCSProps);
			this.pnlColumnProps.Controls.Add(this.lbColumnProps);
			this.lbColumnProps.Dock = DockStyle.Top;
			this.lbColumnProps.Height = 18;
			this.lbColumnProps.Text = "ColumnSet Properties";
			this.pgridCSProps.Dock = DockStyle.Fill;
			this.pgridCSProps.ToolbarVisible = false;
			this.pgridCSProps.Visible = false;
			this.pnlRowLayoutProps.Dock = DockStyle.Bottom;
			this.pnlRowLayoutProps.Height = 190;
			this.pnlRowLayoutProps.Controls.Add(this.pgridRLProps);
			this.pnlRowLayoutProps.Controls.Add(this.lbRLProps);
			this.lbRLProps.Dock = DockStyle.Top;
			this.lbRLProps.Height = 18;
			this.lbRLProps.Text = "RowLayout Properties";
			this.pgridRLProps.Dock = DockStyle.Fill;
			this.pgridRLProps.ToolbarVisible = false;
			this.pgridRLProps.Visible = false;
			this.pgridRLProps.PropertyValueChanged += new PropertyValueChangedEventHandler(this._OnPropertyTrackerPVChanged);
			// toolbar line
			this.btnAddCS.Location = new Point(8, 8);
			this.btnAddCS.Size = new Size(110, 24);
			this.btnAddCS.Text = "&Add ColumnSet";
			this.btnAddCS.Click += new System.EventHandler(this._OnAddCS);
			this.btnDelCS.Enabled = false;
			this.btnDelCS.Location = new Point(124, 8);
			this.btnDelCS.Size = new Size(110, 24);
			this.btnDelCS.Text = "&Remove ColumnSet";
			this.btnDelCS.Click += new System.EventHandler(this._OnClearPnlPropSet);
			this.btnAddRL.Enabled = false;
			this.btnAddRL.Location = new Point(240, 8);
			this.btnAddRL.Size = new Size(110, 24);
			this.btnAddRL.Text = "&Clear RowLayouts";
			this.btnAddRL.Click += new System.EventHandler(this._OnClearRowLayouts);
			this.lbDispRowCount.Location = new Point(362, 12);
			this.lbDispRowCount.Size = new Size(64, 18);
			this.lbDispRowCount.Text = "Row count:";
			this.nudDispRowCount.Location = new Point(428, 9);
			this.nudDispRowCount.Minimum = 1;
			this.nudDispRowCount.Maximum = 20;
			this.nudDispRowCount.Size = new Size(44, 20);
			this.nudDispRowCount.ValueChanged += new System.EventHandler(this._OnNuDispRowCntValueChange);
			this.nudDispRowCount.Leave += new System.EventHandler(this._OnUpdateDispRowCount);
			this.lblHeader.Location = new Point(484, 12);
			this.lblHeader.Size = new Size(48, 18);
			this.lblHeader.Text = "Header:";
			this.cmbHeader.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbHeader.Items.AddRange(new object[] { "Default", "True", "False" });
			this.cmbHeader.Location = new Point(536, 9);
			this.cmbHeader.Size = new Size(80, 21);
			this.cmbHeader.SelectedIndexChanged += new System.EventHandler(this._OnChangedHeader);
			this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnClose.DialogResult = DialogResult.OK;
			this.btnClose.Location = new Point(716, 448);
			this.btnClose.Size = new Size(80, 24);
			this.btnClose.Text = "OK";
			this.btnClose.Click += new System.EventHandler(this._OnCloseCSDesigner);
			// ColumnSetDesigner
			this.AcceptButton = this.btnClose;
			this.ClientSize = new Size(804, 480);
			this.Controls.AddRange(new Control[] { this.btnAddCS, this.btnDelCS, this.btnAddRL, this.lbDispRowCount, this.nudDispRowCount,
				this.lblHeader, this.cmbHeader, this.pnlMain, this.pnlProperty, this.btnClose });
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "ColumnSet Designer";
			this.ResumeLayout(false);
		}
	}
}
