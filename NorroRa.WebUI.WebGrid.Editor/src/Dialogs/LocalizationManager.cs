/*
 * Binds a WebGrid's LayoutSettings.TextSettings to a two-tab panel built from Nevron controls,
 * writing each change straight into the grid. On load, LoadLanguageList reads list.xml through the
 * grid's GetResourceStream, FillLanguage turns it into tagged combo box items, and OnShow copies
 * the current settings into the controls while _isLoading mutes the change handlers. The Validate
 * button turns the typed folder into a physical path, through IISManager or the project path, and
 * accepts it only if list.xml is there. The resolved path in _physicalPath is shared with the
 * Manage tab, which passes it to ManageLanguageFile each time that tab opens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using Nevron.UI;
using Nevron.UI.WinForm.Controls;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Data;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    /// <summary>
    /// Settings panel that edits the grid's LayoutSettings.TextSettings directly, with no separate
    /// apply step. The Settings tab picks the resource source and language; the second tab hosts
    /// ManageLanguageFile.
    /// </summary>
    public class LocalizationManager : UserControl
    {
        /// <summary>
        /// Shared by the combo box, validate button, folder text box and both radio buttons so they
        /// draw with one palette scheme.
        /// </summary>
        private const ColorScheme ControlColorScheme = (ColorScheme)27;
        /// <summary>
        /// Used only for the main tab control's TabStyle.
        /// </summary>
        private const TabStyle MainTabStyle = (TabStyle)1;

        /// <summary>
        /// The grid is only stored here. No setting is read until the Load event runs OnLoad.
        /// </summary>
        public LocalizationManager(WebGrid grid)
        {
            _control = grid;
            InitializeComponent();
        }

        /// <summary>
        /// Every handler reads and writes this grid's TextSettings directly, so no separate save
        /// step exists.
        /// </summary>
        WebGrid _control;
        /// <summary>
        /// True only while OnShow runs. Each change handler checks it before writing to the grid or
        /// prompting.
        /// </summary>
        bool _isLoading;
        /// <summary>
        /// Stays null when the resource stream is missing, and FillLanguage then adds only its
        /// fixed items.
        /// </summary>
        XmlDocument _languageList;
        /// <summary>
        /// Set by ValidateButton_Click and read by MainTab_SelectedTabChanged, which validates
        /// silently when it is still empty.
        /// </summary>
        string _physicalPath;

        private IContainer components;
        private NTabControl _mainTab;
        private NTabPage _settingsTabPage;
        private NTabPage _manageTabPage;
        private NGroupBoxEx _resourcesGroup;
        private NGroupBoxEx _languageGroup;
        private NRadioButton _useSmartWebResources;
        private NRadioButton _usePhysicalResource;
        private Label _desc1;
        private Label _desc2;
        private Label _specifyFolderLabel;
        private NTextBox _folderTextBox;
        private NComboBox _languageComboBox;
        private NButton _validateButton;
        private Panel _notApplicablePanel;
        private Label _desc5;
        private Panel _managePanel;
        private PictureBox _info;
        private ManageLanguageFile _manageLanguageControl;
        private Label _desc3;

        public void OnLoad()
        {
            // Order matters. The language list must be loaded before FillLanguage builds the
            // items, and the items must exist before OnShow can select one.
            LoadLanguageList();
            FillLanguage();
            OnShow();
        }

        /// <summary>
        /// Copies the grid's settings into the controls. _isLoading stays true throughout so the
        /// change handlers fired by these assignments do not write the values back or show prompts.
        /// </summary>
        public void OnShow()
        {
            // Set Smart Web Resources
            NListBoxItem item = null;
            _isLoading = true;
            if (_control.LayoutSettings.TextSettings.UseWebResources)
                _useSmartWebResources.Checked = true;
            else
                _usePhysicalResource.Checked = true;
            _folderTextBox.Text = _control.LayoutSettings.TextSettings.LocalizationFolder;

            // A Language value outside these three cases leaves item null and takes the
            // editable-text branch below.
            switch (_control.LayoutSettings.TextSettings.Language)
            {
                case LanguageMode.UseDefault:
                    item = _languageComboBox.Items["Default (en-US)"];
                    break;
                case LanguageMode.UseCulture:
                    item = _languageComboBox.Items["Inherit from Culture"];
                    break;
                case LanguageMode.Custom:
                    // A custom language is matched against item tags, which hold culture codes.
                    item = GetLanguageItemByName(_control.LayoutSettings.TextSettings.UseLanguage);
                    break;
            }

            if (item != null)
                _languageComboBox.SelectedItem = item;
            else
            {
                // A language not in the list is shown as typed text in an editable box rather than
                // being dropped.
                _languageComboBox.Editable = true;
                // For example, a custom UseLanguage whose code is not a tag in the list appears as
                // free text with no item selected.
                _languageComboBox.Text = _control.LayoutSettings.TextSettings.UseLanguage;
            }
            _isLoading = false;
        }

        /// <summary>
        /// Returns the first item whose tag equals name, or null when none does. A language's
        /// display name from list.xml never matches here unless it equals its culture code.
        /// </summary>
        private NListBoxItem GetLanguageItemByName(string name)
        {
            foreach(NListBoxItem item in _languageComboBox.Items)
            {
                // Tags are "UseDefault", "UseCulture", "Other" or a culture code from list.xml, so
                // name matching works on tags, not display text.
                if (item.Tag.ToString() == name )
                    return item;
            }
            return null;
        }

        private void UsePhysicalResource_CheckedChanged(object sender, EventArgs e)
        {
            // Runs before the guard, so the folder box is also enabled when OnShow checks this
            // button during loading.
            _folderTextBox.Enabled = true;
            if (!_isLoading)
            {
                bool res = true;
                // The prompt appears only when Helper.IsFileSystemProject returns true. Otherwise
                // res stays true and the setting is written at once.
                if (Helper.IsFileSystemProject(this))
                {
                    if (MessageBox.Show("The web application is currently developed in File System Project. Physical resources might not be working properly in this project mode.\n\nAre you sure you want to use physical resources for the language files?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        res = true;
                    else
                    {
                        res = false;
                        // Checking the other radio button runs its handler, which sets
                        // UseWebResources back to true because _isLoading is false here.
                        _useSmartWebResources.Checked = true;
                    }
                }
                // res is false only when the user answered No, and the other radio's handler has
                // already stored true.
                if (res)
                    _control.LayoutSettings.TextSettings.UseWebResources = false;
            }
        }

        private void UseSmartWebResources_CheckedChanged(object sender, EventArgs e)
        {
            // Disable the folderTextBox 
            _folderTextBox.Enabled = false;
            // While loading, only the folder box state changes. The setting already matches what
            // OnShow read.
            if (!_isLoading)
                _control.LayoutSettings.TextSettings.UseWebResources = true;
        }

        private void FolderTextBox_TextChanged(object sender, EventArgs e)
        {
            // The button is enabled only by user edits, so the text OnShow sets does not ask for
            // validation.
            if (!_isLoading)
                _validateButton.Enabled = true;
        }

        /// <summary>
        /// Wired to the Load event in InitializeComponent, so the list is built when the control
        /// first loads. OnShow can be called again later to refresh the controls alone.
        /// </summary>
        private void LocalizationManager_Load(object sender, EventArgs e)
        {
            OnLoad();
        }

        /// <summary>
        /// Load the list.xml from the embedded resource
        /// </summary>
        private void LoadLanguageList()
        {
            // If no stream comes back, _languageList stays null and the combo box holds only the
            // fixed entries.
            string path = "ISRes.axd?G/Localization.list.xml";
            // The using block disposes the stream once XmlDocument.Load has read it. A null stream
            // skips loading entirely.
            using (Stream s = _control.GetResourceStream(path))
            {
                if (s != null)
                {
                    _languageList = new XmlDocument();
                    _languageList.Load(s);
                }
            }
        }

        private void FillLanguage()
        {
            // Clearing first drops the item the designer loaded from resources and keeps repeated
            // OnLoad calls from adding duplicates. Resulting order, with a list of Default and
            // French (fr-FR): "Default (en-US)", "Inherit from Culture", "French", "Other".
            _languageComboBox.Items.Clear();
            _languageComboBox.Items.Add(CreateItem("Default (en-US)", "UseDefault"));
            _languageComboBox.Items.Add(CreateItem("Inherit from Culture", "UseCulture"));

            // Fill the installed languages
            if (_languageList != null)
            {
                string name, culture;
                // Each child of the root element is treated as a language entry and must carry
                // both name and culture attributes.
                foreach (XmlNode node in _languageList.DocumentElement.ChildNodes)
                {
                    name = node.Attributes.GetNamedItem("name").Value;
                    culture = node.Attributes.GetNamedItem("culture").Value;
                    // The "Default" entry from list.xml is skipped because "Default (en-US)" is
                    // always added as the first item.
                    if (name != "Default")
                        _languageComboBox.Items.Add(CreateItem(name, culture));
                }
            }

            // Fill with "Other"
            _languageComboBox.Items.Add(CreateItem("Other", "Other"));
        }

        /// <summary>
        /// Text is what the user sees. Tag holds the value that GetLanguageItemByName and
        /// LanguageComboBox_SelectedIndexChanged compare and store.
        /// </summary>
        private NListBoxItem CreateItem(string text, string value)
        {
            NListBoxItem item = new NListBoxItem();
            item.Text = text;
            item.Tag = value;
            return item;
        }

        /// <summary>
        /// Runs from the button with a non-null sender, or from MainTab_SelectedTabChanged with a
        /// null sender. With a null sender the success and warning boxes are suppressed, but the
        /// empty-folder error still appears.
        /// </summary>
        private void ValidateButton_Click(object sender, EventArgs e)
        {
            string folderPath = _folderTextBox.Text;
            if(!string.IsNullOrEmpty(folderPath))
            {
                // Reset on every attempt so a path resolved by an earlier attempt cannot survive a
                // failed lookup.
                _physicalPath = null;
                // Check if the folder begins with "/" or "~", if it doesn't (e.g. localhost) no need to query
                if (folderPath.Substring(0,1) == "/") // start with "root"
                {
                    IISManager IIS = new IISManager();
                    // Example: "/App/Lang/V5" gives appName "App". If the lookup returns root P,
                    // Substring(4) is "/Lang/V5", and trimming and converting separators gives
                    // P\Lang\V5 on Windows.
                    string appName = GetApplicationName(folderPath);
                    // The connection is opened only around the single virtual directory lookup and
                    // closed right after it.
                    IIS.Connect();
                    // _physicalPath is passed by ref and only appended to when the lookup filled
                    // it.
                    IIS.CekVirtualDirectory(appName , ref _physicalPath);
                    IIS.Disconnect();
                    if (!string.IsNullOrEmpty(_physicalPath))
                        _physicalPath = Path.Combine(_physicalPath, folderPath.Substring(appName.Length + 1).TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
                }
                else if (folderPath.Substring(0, 1) == "~" || folderPath.Substring(0, 1) == ".")
                {
                    // Example: "~/Localization" drops its first two characters and becomes
                    // projPath\Localization. A path starting with "." is combined as typed.
                    string projPath = Helper.GetProjectPhysicalPath(this);
                    string appPath = null;
                    if (folderPath.Substring(0, 1) == "~")
                        appPath = folderPath.Substring(2).Replace('/', Path.DirectorySeparatorChar);
                    else if (folderPath.Substring(0, 1) == ".")
                        appPath = folderPath;
                    _physicalPath = Path.Combine(projPath, appPath);
                }
            }
            else
            {
                MessageBox.Show("Please specify the localization folder.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // A path that resolved to nothing ends here silently. This includes input that starts
            // with neither "/", "~" nor ".".
            if (!string.IsNullOrEmpty(_physicalPath))
            {
                // The folder counts as valid only if it contains list.xml.
                if (File.Exists(Path.Combine(_physicalPath, "list.xml")))
                {
                    // The folder is stored as the user typed it, not as the resolved physical
                    // path. Validate stays disabled until the next user edit.
                    _control.LayoutSettings.TextSettings.LocalizationFolder = _folderTextBox.Text;
                    _validateButton.Enabled = false;
                    // The manage control gets the new folder and is told to reread its language
                    // list.
                    _manageLanguageControl._resolvedPath = _physicalPath;
                    _manageLanguageControl._languageListRequiresReload = true;

                    // Show message if this method is invoked from button
                    if (sender != null)
                        MessageBox.Show("New localization folder has been successfully set.", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    // If list.xml not found, the folder is invalid
                    if (sender != null)
                        MessageBox.Show("The virtual path is successfully resolved, but the physical path cannot be found.\n\nMake sure that the path \"" + _physicalPath + "\" existed with valid language files.", "Unable to find physical path", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Returns the first segment of a rooted virtual path. For "/App/Lang", start is 0 and end
        /// is 4, so Substring(1, 3) gives "App". Length end - 1 is correct only because start is 0.
        /// </summary>
        private string GetApplicationName(string virtualPath)
        {
            int start = virtualPath.IndexOf("/", 0);
            int end = virtualPath.IndexOf("/", 1);
            // With no second slash, "/App" gives end 4 and Substring(1, 3) returns "App".
            if (end < 0)
                end = virtualPath.Length;
            return virtualPath.Substring(start + 1, end - 1);
        }

        /// <summary>
        /// Runs on user selection. OnShow's assignments are skipped by the _isLoading check.
        /// </summary>
        private void LanguageComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_isLoading)
            {
                // "Other" switches the box into free text mode. The typed code is stored later in
                // LanguageComboBox_Leave.
                if (_languageComboBox.Text == "Other")
                {
                    _languageComboBox.Editable = true;
                    _languageComboBox.Text = "<Type Culture Code>";
                    // Focus moves into the box so that leaving it later fires
                    // LanguageComboBox_Leave, which checks and stores the typed code.
                    _languageComboBox.Focus();
                }
                else
                {
                    // Choosing any listed item ends free-text mode, so a later Leave does not
                    // treat the box text as a typed culture.
                    _languageComboBox.Editable = false;
                    // The stored value is the item's tag, so choosing a list.xml language stores
                    // its culture code, not its display name.
                    string val = ((NListBoxItem)_languageComboBox.SelectedItem).Tag.ToString();
                    // Any value other than the two mode tags is stored as a custom culture.
                    switch (val)
                    {
                        case "UseDefault" :
                            _control.LayoutSettings.TextSettings.Language = LanguageMode.UseDefault;
                            break;
                        case "UseCulture":
                            _control.LayoutSettings.TextSettings.Language = LanguageMode.UseCulture;
                            break;
                        default:
                            _control.LayoutSettings.TextSettings.Language = LanguageMode.Custom;
                            _control.LayoutSettings.TextSettings.UseLanguage = val;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Editable is true only after "Other" was chosen or OnShow showed an unlisted language, so
        /// leaving a normal selection does nothing.
        /// </summary>
        private void LanguageComboBox_Leave(object sender, EventArgs e)
        {
            // We want this to be called only when an "Other" (editable) item is selected
            if (!_isLoading && _languageComboBox.Editable == true)
            {
                // If the placeholder was left untouched, it is cleared and nothing is stored.
                if (_languageComboBox.Text == "<Type Culture Code>")
                {
                    _languageComboBox.Text = "";
                    return;
                }

                // Validate if culture text is valid
                System.Globalization.CultureInfo ci = null;

                try
                {
                    // GetCultureInfo throws for unknown names. The empty catch leaves ci null,
                    // which is reported below.
                    ci = System.Globalization.CultureInfo.GetCultureInfo(_languageComboBox.Text);
                }
                catch
                {}

                if (ci == null)
                {
                    MessageBox.Show("The culture code that you entered is not recognized by .NET Framework.\n\nPlease enter a valid culture code. Eg., en-US", "Invalid culture code", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // The text is cleared and focus returned so the user is asked again, and the
                    // grid keeps its previous language.
                    _languageComboBox.Text = "";
                    _languageComboBox.Focus();
                }
                else
                {
                    _control.LayoutSettings.TextSettings.Language = LanguageMode.Custom;
                    // The text is stored exactly as typed once .NET accepts it, for example
                    // "fr-FR".
                    _control.LayoutSettings.TextSettings.UseLanguage = _languageComboBox.Text;
                }
            }
        }

        private void MainTab_SelectedTabChanged(object sender, EventArgs e)
        {
            // Index 1 is the "Manage Language Files" tab.
            if (_mainTab.SelectedIndex == 1)
            {
                // File management needs a physical folder, so it is hidden while embedded
                // resources are in use.
                if (_control.LayoutSettings.TextSettings.UseWebResources)
                {
                    _notApplicablePanel.Visible = true;
                    _managePanel.Visible = false;
                }
                else
                {
                    _notApplicablePanel.Visible = false;
                    // The grid is handed over on every visit so the manage control always works on
                    // this panel's grid.
                    _manageLanguageControl._control = _control;
                    if (string.IsNullOrEmpty(_physicalPath))
                        ValidateButton_Click(null, EventArgs.Empty);
                    _manageLanguageControl._resolvedPath = _physicalPath;
                    // Reloads the manage control every time the tab is selected, after its path
                    // has been set.
                    _manageLanguageControl.OnLoad();
                    _managePanel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires every event handler above. The folder box and
        /// Validate button start disabled, and the combo box's designer item is replaced later by
        /// FillLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LocalizationManager));
            _mainTab = new NTabControl();
            _settingsTabPage = new NTabPage();
            _languageGroup = new NGroupBoxEx();
            _languageComboBox = new NComboBox();
            _resourcesGroup = new NGroupBoxEx();
            _validateButton = new NButton();
            _useSmartWebResources = new NRadioButton();
            _folderTextBox = new NTextBox();
            _specifyFolderLabel = new Label();
            _desc1 = new Label();
            _usePhysicalResource = new NRadioButton();
            _desc2 = new Label();
            _manageTabPage = new NTabPage();
            _notApplicablePanel = new Panel();
            _desc5 = new Label();
            _managePanel = new Panel();
            _info = new PictureBox();
            _desc3 = new Label();
            _manageLanguageControl = new ManageLanguageFile();
            _mainTab.SuspendLayout();
            _settingsTabPage.SuspendLayout();
            ((ISupportInitialize)_languageGroup).BeginInit();
            _languageGroup.SuspendLayout();
            ((ISupportInitialize)_resourcesGroup).BeginInit();
            _resourcesGroup.SuspendLayout();
            _manageTabPage.SuspendLayout();
            _notApplicablePanel.SuspendLayout();
            _managePanel.SuspendLayout();
            ((ISupportInitialize)_info).BeginInit();
            SuspendLayout();
            // 
            // _mainTab
            // 
            _mainTab.Controls.Add(_settingsTabPage);
            _mainTab.Controls.Add(_manageTabPage);
            _mainTab.Dock = DockStyle.Fill;
            _mainTab.Location = new Point(0, 0);
            _mainTab.Name = "_mainTab";
            _mainTab.Padding = new System.Windows.Forms.Padding(6, 6, 6, 31);
            _mainTab.Selectable = true;
            _mainTab.SelectedIndex = 0;
            _mainTab.ShowFocusRect = false;
            _mainTab.Size = new Size(762, 406);
            _mainTab.TabAlign = TabAlign.Bottom;
            _mainTab.TabIndex = 0;
            _mainTab.TabStyle = MainTabStyle;
            _mainTab.SelectedTabChanged += new EventHandler(MainTab_SelectedTabChanged);
            // 
            // _settingsTabPage
            // 
            _settingsTabPage.Controls.Add(_languageGroup);
            _settingsTabPage.Controls.Add(_resourcesGroup);
            _settingsTabPage.Name = "_settingsTabPage";
            _settingsTabPage.TabIndex = 1;
            _settingsTabPage.Text = "Settings";
            // 
            // _languageGroup
            // 
            _languageGroup.BackColor = Color.Transparent;
            _languageGroup.Controls.Add(_desc3);
            _languageGroup.Controls.Add(_languageComboBox);
            _languageGroup.Dock = DockStyle.Fill;
            _languageGroup.FillInfo.Color = Color.FromArgb(255, 255, 255);
            _languageGroup.FillInfo.FillStyle = FillStyle.Solid;
            _languageGroup.HeaderFillInfo.Gradient1 = Color.FromArgb(255, 255, 255);
            _languageGroup.HeaderFillInfo.Gradient2 = Color.FromArgb(224, 232, 240);
            _languageGroup.HeaderFillInfo.GradientStyle = GradientStyle.Vertical;
            _languageGroup.HeaderItem.Padding.Bottom = 4;
            _languageGroup.HeaderItem.Padding.Left = 8;
            _languageGroup.HeaderItem.Padding.Right = 6;
            _languageGroup.HeaderItem.Padding.Top = 4;
            _languageGroup.HeaderItem.Size = new Size(65, 22);
            _languageGroup.HeaderItem.Text = "Language";
            _languageGroup.HeaderShadowInfo.OffsetX = 3;
            _languageGroup.HeaderShadowInfo.OffsetY = 3;
            _languageGroup.HeaderStrokeInfo.Color = Color.FromArgb(164, 193, 216);
            _languageGroup.HeaderStrokeInfo.Rounding = 2;
            _languageGroup.Location = new Point(0, 259);
            _languageGroup.Name = "_languageGroup";
            _languageGroup.PaletteInheritance = PaletteInheritance.None;
            _languageGroup.Size = new Size(750, 110);
            _languageGroup.StrokeInfo.Color = Color.FromArgb(164, 193, 216);
            _languageGroup.StrokeInfo.Rounding = 4;
            _languageGroup.TabIndex = 1;
            _languageGroup.Text = "nGroupBoxEx1";
            // 
            // _languageComboBox
            // 
            _languageComboBox.Items.AddRange(new object[] {
                resources.GetObject("_languageComboBox.Items")});
            _languageComboBox.ListProperties.ColumnOnLeft = false;
            _languageComboBox.Location = new Point(43, 60);
            _languageComboBox.Name = "_languageComboBox";
            _languageComboBox.Palette.Scheme = ControlColorScheme;
            _languageComboBox.PaletteInheritance = PaletteInheritance.None;
            _languageComboBox.Size = new Size(200, 22);
            _languageComboBox.TabIndex = 5;
            _languageComboBox.Text = "nComboBox1";
            _languageComboBox.Leave += new EventHandler(LanguageComboBox_Leave);
            _languageComboBox.SelectedIndexChanged += new EventHandler(LanguageComboBox_SelectedIndexChanged);
            // 
            // _resourcesGroup
            // 
            _resourcesGroup.BackColor = Color.Transparent;
            _resourcesGroup.Controls.Add(_validateButton);
            _resourcesGroup.Controls.Add(_useSmartWebResources);
            _resourcesGroup.Controls.Add(_folderTextBox);
            _resourcesGroup.Controls.Add(_specifyFolderLabel);
            _resourcesGroup.Controls.Add(_desc1);
            _resourcesGroup.Controls.Add(_usePhysicalResource);
            _resourcesGroup.Controls.Add(_desc2);
            _resourcesGroup.Dock = DockStyle.Top;
            _resourcesGroup.FillInfo.Color = Color.FromArgb(255, 255, 255);
            _resourcesGroup.FillInfo.FillStyle = FillStyle.Solid;
            _resourcesGroup.HeaderFillInfo.Gradient1 = Color.FromArgb(255, 255, 255);
            _resourcesGroup.HeaderFillInfo.Gradient2 = Color.FromArgb(224, 232, 240);
            _resourcesGroup.HeaderFillInfo.GradientStyle = GradientStyle.Vertical;
            _resourcesGroup.HeaderItem.Padding.Bottom = 4;
            _resourcesGroup.HeaderItem.Padding.Left = 8;
            _resourcesGroup.HeaderItem.Padding.Right = 6;
            _resourcesGroup.HeaderItem.Padding.Top = 4;
            _resourcesGroup.HeaderItem.Size = new Size(68, 22);
            _resourcesGroup.HeaderItem.Text = "Resources";
            _resourcesGroup.HeaderShadowInfo.OffsetX = 3;
            _resourcesGroup.HeaderShadowInfo.OffsetY = 3;
            _resourcesGroup.HeaderStrokeInfo.Color = Color.FromArgb(164, 193, 216);
            _resourcesGroup.HeaderStrokeInfo.Rounding = 2;
            _resourcesGroup.Location = new Point(0, 0);
            _resourcesGroup.Name = "_resourcesGroup";
            _resourcesGroup.PaletteInheritance = PaletteInheritance.None;
            _resourcesGroup.Size = new Size(750, 259);
            _resourcesGroup.StrokeInfo.Color = Color.FromArgb(164, 193, 216);
            _resourcesGroup.StrokeInfo.Rounding = 4;
            _resourcesGroup.TabIndex = 0;
            _resourcesGroup.Text = "nGroupBoxEx1";
            // 
            // _validateButton
            // 
            _validateButton.Enabled = false;
            _validateButton.Location = new Point(479, 220);
            _validateButton.Name = "_validateButton";
            _validateButton.Palette.Scheme = ControlColorScheme;
            _validateButton.PaletteInheritance = PaletteInheritance.None;
            _validateButton.Size = new Size(75, 20);
            _validateButton.TabIndex = 6;
            _validateButton.Text = "&Validate";
            _validateButton.Click += new EventHandler(ValidateButton_Click);
            // 
            // _useSmartWebResources
            // 
            _useSmartWebResources.AutoSize = true;
            _useSmartWebResources.Location = new Point(31, 32);
            _useSmartWebResources.Name = "_useSmartWebResources";
            _useSmartWebResources.Palette.Scheme = ControlColorScheme;
            _useSmartWebResources.PaletteInheritance = PaletteInheritance.None;
            _useSmartWebResources.Size = new Size(238, 17);
            _useSmartWebResources.TabIndex = 2;
            _useSmartWebResources.Text = "Use SmartWebResources™ (Recommended)";
            _useSmartWebResources.CheckedChanged += new EventHandler(UseSmartWebResources_CheckedChanged);
            // 
            // _folderTextBox
            // 
            _folderTextBox.Enabled = false;
            _folderTextBox.ErrorMessage = null;
            _folderTextBox.Location = new Point(50, 220);
            _folderTextBox.Name = "_folderTextBox";
            _folderTextBox.Palette.Scheme = ControlColorScheme;
            _folderTextBox.PaletteInheritance = PaletteInheritance.None;
            _folderTextBox.Size = new Size(422, 18);
            _folderTextBox.TabIndex = 5;
            _folderTextBox.TextChanged += new EventHandler(FolderTextBox_TextChanged);
            // 
            // _specifyFolderLabel
            // 
            _specifyFolderLabel.Location = new Point(47, 188);
            _specifyFolderLabel.Name = "_specifyFolderLabel";
            _specifyFolderLabel.Size = new Size(662, 29);
            _specifyFolderLabel.TabIndex = 4;
            _specifyFolderLabel.Text = "Specify the folder where language files are located. You can specify an absolute virtual path such as /WebGridLocalization/V5 or relative path such as ~/Localization.";
            // 
            // _desc1
            // 
            _desc1.ForeColor = Color.Black;
            _desc1.Location = new Point(47, 53);
            _desc1.Name = "_desc1";
            _desc1.Size = new Size(662, 30);
            _desc1.TabIndex = 3;
            _desc1.Text = "When selected, WebGrid will retrieve language files from SmartWebResources assembly. With this option, the language files do not need to be copied during deployment.";
            // 
            // _usePhysicalResource
            // 
            _usePhysicalResource.AutoSize = true;
            _usePhysicalResource.Location = new Point(31, 94);
            _usePhysicalResource.Name = "_usePhysicalResource";
            _usePhysicalResource.Palette.Scheme = ControlColorScheme;
            _usePhysicalResource.PaletteInheritance = PaletteInheritance.None;
            _usePhysicalResource.Size = new Size(204, 17);
            _usePhysicalResource.TabIndex = 2;
            _usePhysicalResource.Text = "Use physical client resources (Classic)";
            _usePhysicalResource.CheckedChanged += new EventHandler(UsePhysicalResource_CheckedChanged);
            // 
            // _desc2
            // 
            _desc2.ForeColor = Color.Black;
            _desc2.Location = new Point(47, 113);
            _desc2.Name = "_desc2";
            _desc2.Size = new Size(662, 75);
            _desc2.TabIndex = 3;
            _desc2.Text = resources.GetString("_desc2.Text");
            // 
            // _manageTabPage
            // 
            _manageTabPage.Controls.Add(_managePanel);
            _manageTabPage.Controls.Add(_notApplicablePanel);
            _manageTabPage.Name = "_manageTabPage";
            _manageTabPage.TabIndex = 2;
            _manageTabPage.Text = "Manage Language Files";
            // 
            // _notApplicablePanel
            // 
            _notApplicablePanel.Controls.Add(_info);
            _notApplicablePanel.Controls.Add(_desc5);
            _notApplicablePanel.Location = new Point(197, 112);
            _notApplicablePanel.Name = "_notApplicablePanel";
            _notApplicablePanel.Size = new Size(396, 76);
            _notApplicablePanel.TabIndex = 0;
            _notApplicablePanel.Visible = false;
            // 
            // _desc5
            // 
            _desc5.Dock = DockStyle.Fill;
            _desc5.Location = new Point(0, 0);
            _desc5.Name = "_desc5";
            _desc5.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            _desc5.Size = new Size(396, 76);
            _desc5.TabIndex = 0;
            _desc5.Text = "This feature is not applicable when language files are retrieved from SmartWebResources.";
            // 
            // _managePanel
            // 
            _managePanel.Controls.Add(_manageLanguageControl);
            _managePanel.Dock = DockStyle.Fill;
            _managePanel.Location = new Point(0, 0);
            _managePanel.Name = "_managePanel";
            _managePanel.Size = new Size(750, 369);
            _managePanel.TabIndex = 1;
            // 
            // _info
            // 
            _info.BackColor = Color.Transparent;
            _info.Dock = DockStyle.Left;
            _info.Image = (Image)resources.GetObject("_info.Image");
            _info.Location = new Point(0, 0);
            _info.Name = "_info";
            _info.Size = new Size(16, 76);
            _info.TabIndex = 8;
            _info.TabStop = false;
            // 
            // _desc3
            // 
            _desc3.AutoSize = true;
            _desc3.Location = new Point(28, 35);
            _desc3.Name = "_desc3";
            _desc3.Size = new Size(223, 13);
            _desc3.TabIndex = 7;
            _desc3.Text = "Choose the language to be used by WebGrid.";
            // 
            // _manageLanguageControl
            // 
            _manageLanguageControl.Dock = DockStyle.Fill;
            _manageLanguageControl.Location = new Point(0, 0);
            _manageLanguageControl.Name = "_manageLanguageControl";
            _manageLanguageControl.Size = new Size(750, 369);
            _manageLanguageControl.TabIndex = 0;
            // 
            // LocalizationManager
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_mainTab);
            Name = "LocalizationManager";
            Size = new Size(762, 406);
            Load += new EventHandler(LocalizationManager_Load);
            _mainTab.ResumeLayout(false);
            _settingsTabPage.ResumeLayout(false);
            ((ISupportInitialize)_languageGroup).EndInit();
            _languageGroup.ResumeLayout(false);
            _languageGroup.PerformLayout();
            ((ISupportInitialize)_resourcesGroup).EndInit();
            _resourcesGroup.ResumeLayout(false);
            _resourcesGroup.PerformLayout();
            _manageTabPage.ResumeLayout(false);
            _notApplicablePanel.ResumeLayout(false);
            _managePanel.ResumeLayout(false);
            ((ISupportInitialize)_info).EndInit();
            ResumeLayout(false);
        }
    }
}
