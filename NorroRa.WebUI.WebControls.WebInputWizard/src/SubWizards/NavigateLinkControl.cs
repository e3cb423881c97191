/*
 * Shows a breadcrumb-like row of clickable link labels inside a flow panel, with ">" labels
 * between them. It also keeps a matching path string in _fullLinkName, with the names joined by
 * ">". AddLink and RemoveLink push and pop one name at the end. SetCurrentLink compares a
 * requested path with the current one and adds, removes or rebuilds names to match it. Clicking a
 * link records its index, its text and the path up to it, then raises NavigateLinkClick with those
 * same three values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
	public class NavigateLinkControl : UserControl
	{
        private IContainer components;
        private FlowLayoutPanel flowLayoutPanel;
        private Panel panel1;

        public NavigateLinkControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// These three fields are set only by a click. They hold -1 and nulls until then and again
        /// after RemoveAll.
        /// </summary>
        int _currentIndex = -1;
        string _currentlinkName = null;
        string _currentFullLinkName = null;
        string _fullLinkName = null;
        /// <summary>
        /// Zero-based index of the last link, or -1 when no link exists; each new link stores its
        /// index in Tag.
        /// </summary>
        int _maxLength = -1;

        internal int CurrentIndex
        {
            get { return _currentIndex; }
        }

        internal string CurrentLinkName
        {
            get { return _currentlinkName; }
        }


        internal string CurrentFullLinkName
        {
            get { return _currentFullLinkName; }
        }

        internal string FullLinkName
        {
            get { return _fullLinkName; }
        }

        internal int AddLink(string name)
        {
            return this.AddLinkUI(name);
        }

        internal int RemoveLink()
        {
            return this.RemoveLinkUI();
        }

        /// <summary>
        /// Precondition: at least one link exists, because _fullLinkName.Length is read unchecked.
        /// Containment is tested with IndexOf, not as a prefix. Example: with current
        /// "A&gt;B&gt;C", the request "A" takes the remove branch, "X&gt;Y" matches neither test
        /// and rebuilds from scratch, and an equal path changes nothing.
        /// </summary>
        internal void SetCurrentLink(string fullLinkName)
        {
            // A trailing ">" is dropped so that "A>B>" compares equal to "A>B".
            if (fullLinkName.EndsWith(">"))
                fullLinkName = fullLinkName.Substring(0,fullLinkName.Length - 1);

            if ((fullLinkName.Length > _fullLinkName.Length) && 
                (fullLinkName.IndexOf(_fullLinkName) >= 0))
                this.AddLinksByFullLinkName(fullLinkName);
            else if ((fullLinkName.Length < _fullLinkName.Length) && 
                    (_fullLinkName.IndexOf(fullLinkName) >= 0))
                this.RemoveLinksByFullLinkName(fullLinkName);
            else if (fullLinkName != _fullLinkName)
            {
                RemoveAll();
                AddLinksByFullLinkName(fullLinkName);
            }


        }
		
		internal void RemoveAll()
		{
            _maxLength = -1;
            _currentIndex = -1;
            _fullLinkName = _currentlinkName =  _currentFullLinkName = null;

            // Click handlers are detached before clearing. Removing a freshly built delegate works
            // because delegates with the same target and method compare equal.
            Control.ControlCollection controlCollection = this.flowLayoutPanel.Controls;
			for (int ctrlIndex = 0; ctrlIndex < controlCollection.Count; ctrlIndex++)
			{
				LinkLabel linkLabel = controlCollection[ctrlIndex] as LinkLabel;
                if (linkLabel!=null)
                    linkLabel.Click -= new EventHandler(linkLabel_Click);		
			}
			controlCollection.Clear(); 
        }

        private int AddLinkUI(string name)
        {
            // A separator goes before every link except the first, so the controls alternate:
            // link, ">", link.
            if (_maxLength > -1)
                AddSeparatorUI();

            // The index is advanced before SetUIControl runs, so link 0 gets the 5-pixel left
            // margin. The separator added after link 0 also sees 0 and gets that margin too.
            _maxLength++;
            LinkLabel linkLabel = new LinkLabel();
            this.SetUIControl(linkLabel);
            linkLabel.Text = name;
            linkLabel.Tag = _maxLength;
            linkLabel.LinkColor = Color.FromArgb(0, 21, 110);
            linkLabel.Click += new EventHandler(linkLabel_Click);
            this.flowLayoutPanel.Controls.Add(linkLabel);
            
            if (_fullLinkName != null)
                _fullLinkName = _fullLinkName + ">" + name;
            else
                _fullLinkName = name;

            return _maxLength;
        }

        /// <summary>
        /// Pops the last link and, when a link precedes it, the separator in between. Precondition:
        /// at least one link. The last control is always a link, because separators are only added
        /// just ahead of a link.
        /// </summary>
        private int RemoveLinkUI()
        {
            Control.ControlCollection controlCollection = this.flowLayoutPanel.Controls;
            LinkLabel linkLabel = controlCollection[controlCollection.Count - 1] as LinkLabel;
            linkLabel.Click -= new EventHandler(linkLabel_Click);
            controlCollection.RemoveAt(controlCollection.Count - 1);
            // Cuts the path at the last occurrence of the link's text, so "A>B" becomes "A>" and
            // the separator step below trims it to "A". With a single link "A" the path becomes an
            // empty string, not null.
            _fullLinkName = _fullLinkName.Substring(0, _fullLinkName.LastIndexOf(linkLabel.Text));
            
            if (_maxLength > 0)
            {
                controlCollection.RemoveAt(controlCollection.Count - 1);
                _fullLinkName = _fullLinkName.Substring(0, _fullLinkName.Length - 1);
                
            }

            _maxLength--;

            return _maxLength;
        }

        /// <summary>
        /// The loop walks the controls from the first up to and including the sender. It appends
        /// each link's text and "&gt;" for each separator, so clicking B in A &gt; B &gt; C yields
        /// "A&gt;B".
        /// </summary>
        private void linkLabel_Click(object sender, EventArgs e)
        {
            LinkLabel linkLabel = sender as LinkLabel;

            _currentIndex = (int)linkLabel.Tag;
            _currentlinkName = linkLabel.Text;
            _currentFullLinkName = "";

            Control.ControlCollection controlCollection = this.flowLayoutPanel.Controls;
            for (int ctrlIndex = 0; ctrlIndex < controlCollection.Count; ctrlIndex++)
            {
                linkLabel = controlCollection[ctrlIndex] as LinkLabel;
                if (linkLabel != null)
                    _currentFullLinkName += linkLabel.Text;
                else
                    _currentFullLinkName += ">";
                if (controlCollection[ctrlIndex].Equals(sender))
                    break;

            }

            // Raised only when there is a subscriber; the args copy the three values just stored.
            if (this.NavigateLinkClick != null)
                NavigateLinkClick(this, new NavigateLinkEventArgs(_currentIndex, _currentlinkName, _currentFullLinkName));
        }
		
		private void AddSeparatorUI()
		{
	        Label label = new Label();
            this.SetUIControl(label);
	        label.Text = ">";
			this.flowLayoutPanel.Controls.Add(label);
        }


		private void SetUIControl(Label ctrl)
		{
            ctrl.Font = new Font("Segoe UI", 9, FontStyle.Bold);
			ctrl.ForeColor = Color.FromArgb(0, 21, 110);
			ctrl.Margin = new Padding((_maxLength == 0) ? 5 : 0, 5, 0, 0);
			ctrl.Padding = new Padding(0, 0, 0, 0);
            ctrl.AutoSize = true;
		}

		/// <summary>
		/// Adds only the names that follow the current path. When no path exists yet, it adds every
		/// name in the request.
		/// </summary>
		private void AddLinksByFullLinkName(string fullLinkName)
		{
            // Removing the known prefix leaves "" or ">C>D"; splitting yields an empty first name,
            // which is skipped along with any other empty piece.
            string extendedPath = (_fullLinkName == null) ? fullLinkName : fullLinkName.Replace(_fullLinkName, "");
            string[] arrNames = extendedPath.Split('>');
            foreach (string linkName in arrNames)
			{
                if (!String.IsNullOrEmpty(linkName))
				    this.AddLinkUI(linkName);
			}
		}

		/// <summary>
		/// Each non-empty piece left after removing the requested path from the current one counts
		/// as one link to pop. Example: current "A&gt;B&gt;C" and request "A" leave "&gt;B&gt;C",
		/// which splits into "", "B" and "C", so two links are removed.
		/// </summary>
		private void RemoveLinksByFullLinkName(string fullLinkName)
		{
            string reducePath = _fullLinkName.Replace(fullLinkName, "");
            string[] arrNames = reducePath.Split('>');
            for (int i=0 ; i < arrNames.Length ; i++ )
			{
                if (!String.IsNullOrEmpty(arrNames.GetValue(i).ToString()))
                    this.RemoveLinkUI();
			}
		}

        public event NavigateLinkEventHandler NavigateLinkClick;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds a light-grey flow panel that fills the control for the links, plus a 1-pixel
        /// silver strip docked along the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.panel1 = new Panel();
            this.SuspendLayout();
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.BackColor = Color.WhiteSmoke;
            this.flowLayoutPanel.Dock = DockStyle.Fill;
            this.flowLayoutPanel.Location = new Point(0, 0);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new Size(745, 27);
            this.flowLayoutPanel.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Silver;
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(745, 1);
            this.panel1.TabIndex = 1;
            // 
            // NavigateLinkControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.flowLayoutPanel);
            this.Name = "NavigateLinkControl";
            this.Size = new Size(745, 27);
            this.ResumeLayout(false);
        }

        #endregion
    }

	/// <summary>
	/// Immutable snapshot of a clicked link: its index, its text and the path up to and including
	/// it.
	/// </summary>
	public class NavigateLinkEventArgs : EventArgs
	{
		int _currentIndex;
        string _currentLinkName;
        string _currentFullLinkName;

        public NavigateLinkEventArgs(int currentIndex, string currentLinkName, string currentFullLinkName)
        {
            _currentIndex = currentIndex;
            _currentLinkName = currentLinkName;
            _currentFullLinkName = currentFullLinkName;
        }

        public int CurrentIndex
        {
            get { return _currentIndex; }
        }

        public string CurrentLinkName
        {
            get { return _currentLinkName; }
        }


        public string CurrentFullLinkName
        {
            get { return _currentFullLinkName; }
        }
    }
}
