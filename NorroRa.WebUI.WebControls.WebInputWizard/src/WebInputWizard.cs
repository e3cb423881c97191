/*
 * Runs a modal WinForms wizard that edits a WebInput through a series of pages picked by input
 * type. The constructor builds the per-type path table, wraps the WebInput in a
 * WebInputWizardManager, and caches the designer-placed type page as page 1. Next validates the
 * page on display, re-reads the type, and moves currentSubWizardIndex up by one; LoadSubWizard
 * then either builds the page with a type-specific loader or reuses the cached instance. Prev and
 * breadcrumb clicks walk the same index one step at a time, adding or removing one link per step.
 * Finish passes the type, a numeric flag and every cached page to the manager, which returns an
 * exception to show, or null, in which case the form closes with OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Nevron.UI;
using Nevron.UI.WinForm;
using Nevron.UI.WinForm.Controls;
using Nevron.UI.WinForm.Docking;

using NorroRa.WebUI.WebInput;

namespace NorroRa.WebUI.WebControls.WebInputWizard
{
    /// <summary>
    /// Summary description for WebInputWizard.
    /// </summary>
    public class WebInputWizard : NForm
    {
        private Panel pnlCaption;
        private Panel pnlNavigationLink;
        private Panel pnlButtons;
        /// <summary>
        /// Outer scrolling panel with the background image. It wraps pnlSubWizard, which hosts the
        /// pages.
        /// </summary>
        private Panel pnlSubWizard1;
        /// <summary>
        /// The designer gives Cancel DialogResult.Cancel, so a modal caller gets Cancel when
        /// nCancel_Click closes the form.
        /// </summary>
        private NButton nCancel;
        /// <summary>
        /// Enabled on page 1 by subWizard_InputTypeChanged and on later pages by LoadSubWizard.
        /// </summary>
        private NButton nFinish;
        /// <summary>
        /// Breadcrumb with one link per page on the current path. LoadNextSubWizard adds a link,
        /// LoadPrevSubWizard removes one, and a click raises NavigateLinkClick with a zero-based
        /// index.
        /// </summary>
        private NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.NavigateLinkControl navigateLinkControl;
        private NButton nPrev;
        private NButton nNext;
        private Panel panel1;
        private Label label2;
        private Label label1;
        private PictureBox pictureBox1;
        private Label label3;
        /// <summary>
        /// Hosts the page on display. The type name of its first child becomes
        /// currentSubWizardName.
        /// </summary>
        private Panel pnlSubWizard;
        /// <summary>
        /// Designer-created page 1. InitializeUIData reaches it through pnlSubWizard.Controls[0]
        /// rather than through this field.
        /// </summary>
        private NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.InputTypeSubWizard inputTypeSubWizard1;

        /// <summary>
        /// Type string read from page 1. The six values the switches recognise choose the loader,
        /// the wizardPath row and what UpdateData receives.
        /// </summary>
        string selectedInputType;
        
        /// <summary>
        /// Type in force the last time Next left page 1. It starts null, but on the first such Next
        /// the cache holds only page 1, so a mismatch then clears nothing.
        /// </summary>
        string olderSelectedInputType;
        /// <summary>
        /// Stays -1 until UpdateSelectedInputType recognises a type string. An unrecognised string
        /// leaves the previous index in place.
        /// </summary>
        int selectedInputTypeIndex = -1;
        /// <summary>
        /// Short type name of the page on display, or null with an empty panel. A match with
        /// "InputTypeSubWizard" marks page 1.
        /// </summary>
        string currentSubWizardName;
        /// <summary>
        /// One-based page number: page n is cached at userControls[n - 1], and page 1 is always the
        /// input type page.
        /// </summary>
        int currentSubWizardIndex = -1;
        /// <summary>
        /// Cache of pages already shown, in path order, so Prev and link jumps return to the same
        /// instances with the values the user entered.
        /// </summary>
        ArrayList userControls = new ArrayList();

        /// <summary>
        /// One row per input type, indexed by selectedInputTypeIndex (0 simple, 1 password, 2 free
        /// date, 3 masked date, 4 number, 5 masked text). Entry k is the link label of page k + 1,
        /// and the row length is the number of pages for that type.
        /// </summary>
        string[][] wizardPath;

        /// <summary>
        /// Fills each page from the WebInput when it is first cached, and applies all pages on
        /// Finish.
        /// </summary>
        WebInputWizardManager manager;

        /// <summary>
        /// The WebInput being edited, as passed to the constructor and handed to the manager.
        /// </summary>
        WebInput oriWebInput;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Order matters: InitializeUIData reads the designer-created input type page from
        /// pnlSubWizard, so InitializeComponent must run first, and wizardPath must exist before
        /// any navigation.
        /// </summary>
        public WebInputWizard(WebInput webInput)
        {
            InitializeComponent();
            
            InitializeWizardPath();

            oriWebInput = webInput;
            InitializeUIData(oriWebInput);
        }

        /// <summary>
        /// Each row must match its loader: the row length equals the highest page number that
        /// loader builds. For example, masked text has three entries and LoadMaskedInputUserControl
        /// builds pages 2 and 3. A longer row leaves the panel empty at the extra page, because
        /// LoadSubWizard only adds non-null pages.
        /// </summary>
        private void InitializeWizardPath()
        {
            // Six rows, one for each index that UpdateSelectedInputType can set.
            wizardPath = new string[6][];
            
            wizardPath[0] = new string[] {"Input Type","Behavior"};
            wizardPath[1] = new string[] {"Input Type","Behavior"};
            // The labels are only breadcrumb text and are never matched against page types; entry
            // 3, "Editor", is shown with DateTimeEditorSubWizard.
            wizardPath[2] = new string[] {"Input Type","Date Time Free Input", "Behavior",
                                          "Editor", "Advance Setting"};
            wizardPath[3] = new string[] {"Input Type","Masked Date Time Input", "Behavior", 
                                          "Editor", "Advance Setting"};
            wizardPath[4] = new string[] { "Input Type", "Number", "Behavior", "Editor", "Advance Settings" };
            wizardPath[5] = new string[] { "Input Type", "Masked Input", "Behavior" };
        }

        /// <summary>
        /// Page 1 is the designer-placed InputTypeSubWizard, so it is cached and handed to the
        /// manager here instead of being created by LoadSubWizard.
        /// </summary>
        private void InitializeUIData(WebInput webInput)
        {
            // Created before page 1 is cached so that it can fill that page at the
            // InitializeSubWizardData call below.
            manager = new WebInputWizardManager(webInput);
            
            currentSubWizardIndex = 1;
            
            // Sets currentSubWizardName to the designer page's type, so the first Next is treated
            // as leaving page 1.
            UpdateCurrentSubWizardName();
  
            // Controls[0] must be an InputTypeSubWizard; otherwise the cast yields null and the
            // subscription on the next line throws.
            NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.InputTypeSubWizard subWizard =
                pnlSubWizard.Controls[0] as NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.InputTypeSubWizard;
            
            // Every selection change on page 1 refreshes the type and the Finish state.
            subWizard.InputTypeChanged += new EventHandler(subWizard_InputTypeChanged);
            
            // Page 1 must sit at userControls[0], because UpdateSelectedInputType and
            // RemoveUserControlExceptInputType rely on that slot.
            userControls.Add(pnlSubWizard.Controls[0]);
            manager.InitializeSubWizardData(pnlSubWizard.Controls[0] as UserControl);
            

            // First breadcrumb link, matching entry 0 of every wizardPath row.
            navigateLinkControl.AddLink("Input Type");

            nPrev.Enabled = false;
        }

        /// <summary>
        /// Finish is only offered from the first page for the two types whose path has just two
        /// pages. Every other type must move past page 1 first, and LoadSubWizard then enables
        /// Finish.
        /// </summary>
        private void subWizard_InputTypeChanged(object sender, EventArgs e)
        {
            // Refreshes selectedInputType and selectedInputTypeIndex from page 1 before the switch
            // reads them.
            UpdateSelectedInputType();
            
            // An unrecognised type string matches no case and leaves Finish as it was.
            // LoadSubWizard also calls this handler with a null sender when it returns to page 1.
            switch (this.selectedInputType)
            {
                case "SimpleInput":
                    nFinish.Enabled = true;
                    break;

                case "PasswordInput":
                    nFinish.Enabled = true;
                    break;

                case "DateTimeFreeInput":
                    nFinish.Enabled = false;
                    break;

                case "MaskedDatetimeInput":
                    nFinish.Enabled = false;
                    break;

                case "NumericInput":
                    nFinish.Enabled = false;
                    break;

                case "MaskedInput":
                    nFinish.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// The type is re-read only while page 1 is displayed, because only that page holds the
        /// selection.
        /// </summary>
        private void UpdateUIData()
        {
            if (currentSubWizardName == "InputTypeSubWizard")
            {
                UpdateSelectedInputType();
            }

            // The panel has not changed yet, so this still names the page being left.
            // LoadNextSubWizard checks that name to decide whether to clear the cache.
            UpdateCurrentSubWizardName();
        }

        private void UpdateCurrentSubWizardName()
        {
            // Reset first so that an empty panel leaves the name null and no page-name comparison
            // matches.
            currentSubWizardName = null;
            
            if (pnlSubWizard.Controls.Count > 0)
            {
                // GetType().Name gives the class name without its namespace, which is what the
                // "InputTypeSubWizard" comparisons expect.
                currentSubWizardName = (pnlSubWizard.Controls[0]).GetType().Name;
            }
        }

        /// <summary>
        /// Always reads from the cached first page, not from the panel, so it still works while
        /// another page is displayed.
        /// </summary>
        private void UpdateSelectedInputType()
        {
            NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.InputTypeSubWizard subWizard =
                userControls[0] as NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.InputTypeSubWizard;
            
            // Pulls the page's current selection into inputType before it is read.
            subWizard.UpdateValues();
            this.selectedInputType = subWizard.inputType;

            // Maps each type string to a wizardPath row index. The order here must match the row
            // order in InitializeWizardPath.
            switch (this.selectedInputType)
            {
                case "SimpleInput":
                    this.selectedInputTypeIndex = 0;
                    break;

                case "PasswordInput":
                    this.selectedInputTypeIndex = 1;
                    break;

                case "DateTimeFreeInput":
                    this.selectedInputTypeIndex = 2;
                    break;

                case "MaskedDatetimeInput":
                    this.selectedInputTypeIndex = 3;
                    break;

                case "NumericInput":
                    this.selectedInputTypeIndex = 4;
                    break;

                case "MaskedInput":
                    this.selectedInputTypeIndex = 5;
                    break;
            }
        }

        /// <summary>
        /// The manager initialises a page only once, on first load. A cached page keeps its edited
        /// values when it is shown again.
        /// </summary>
        private void LoadUserControl(UserControl userControl)
        {
            // The page joins the panel first. For a new page, caching and manager initialisation
            // follow.
            this.pnlSubWizard.Controls.Add(userControl);
            
            // A reused cached instance is already in the list, so it is neither added again nor
            // re-initialised.
            if (!userControls.Contains(userControl))
            {
                // Pages are built one index at a time, so appending places page n at
                // userControls[n - 1].
                userControls.Add(userControl);
                manager.InitializeSubWizardData(userControl);
            }
        }

        /// <summary>
        /// The panel shows one page at a time, so removing its last child clears the page currently
        /// displayed.
        /// </summary>
        private void RemoveUserControl()
        {
            // Expects a page on display. With an empty panel the index is -1 and RemoveAt throws.
            this.pnlSubWizard.Controls.RemoveAt(this.pnlSubWizard.Controls.Count - 1);
        }

        /// <summary>
        /// Keeps only the input type page. Pages built for another type do not match the new path
        /// and must be rebuilt.
        /// </summary>
        private void RemoveUserControlExceptInputType()
        {
            // Called only while page 1 is displayed, so the dropped pages are in the cache alone
            // and not in the panel.
            while (userControls.Count > 1)
            {
                // Repeatedly removes the entry at index 1 until only page 1 remains.
                userControls.Remove(userControls[1]);
            }
        }

        private void LoadNextSubWizard()
        {
            // Cached pages are dropped only when the type actually changed, so going back to page
            // 1 and forward again with the same type keeps the later pages.
            if (currentSubWizardName == "InputTypeSubWizard")
            {
                if (olderSelectedInputType != selectedInputType)
                {
                    RemoveUserControlExceptInputType();
                }

                // Records the type now in force so that a later return to page 1 can tell whether
                // it changed.
                olderSelectedInputType = selectedInputType;
            }

            // The index moves before loading so that LoadSubWizard picks the following page.
            currentSubWizardIndex++;
            LoadSubWizard();

            // The label comes from the row of the selected type. For example, Number at page 3
            // gives wizardPath[4][2] = "Behavior".
            object value = ((Array)wizardPath.GetValue(selectedInputTypeIndex)).
                                                  GetValue(currentSubWizardIndex - 1);
            // Callers move forward only while the row has a next entry; past its end, GetValue
            // throws.
            string path = value.ToString();

            this.navigateLinkControl.AddLink(path);
        }

        private void LoadPrevSubWizard()
        {
            // Prev is disabled on page 1, so the index stays at 1 or above here.
            currentSubWizardIndex--;
            LoadSubWizard();
            // Drops the last breadcrumb link, undoing the AddLink made when this page was entered.
            this.navigateLinkControl.RemoveLink();
        }

        /// <summary>
        /// If the index is past the cache, the page is built by the type-specific loader. Otherwise
        /// the cached instance is reused.
        /// </summary>
        private void LoadSubWizard()
        {
            UserControl userControl = null;
            
            // For example, on the first visit to page 3 of the numeric path, the cache holds two
            // pages and 3 > 2, so LoadNumericInputUserControl builds a NumberAdvSettingSubWizard?
            // No: page 3 is BehaviorSubWizard.
            if (currentSubWizardIndex > userControls.Count)
            {
                // An unrecognised type string matches no case, so userControl stays null.
                switch (this.selectedInputType)
                {
                    case "SimpleInput":
                        userControl = LoadSimpleInputUserControl();
                        break;

                    case "PasswordInput":
                        userControl = LoadPasswordInputUserControl();
                        break;

                    case "DateTimeFreeInput":
                        userControl = LoadDateTimeFreeInputUserControl();
                        break;

                    case "MaskedDatetimeInput":
                        userControl = LoadMaskedDatetimeInputUserControl();
                        break;

                    case "NumericInput":
                        userControl = LoadNumericInputUserControl();
                        break;

                    case "MaskedInput":
                        userControl = LoadMaskedInputUserControl();
                        break;
                }
            }
            else
            {
                // For example, going back from page 4 to page 3 gives index 3, which is not above
                // a count of 4, so userControls[2] is shown again.
                userControl = userControls[currentSubWizardIndex - 1] as UserControl;
            }

            // The old page is removed even when no new page was found, which leaves the panel
            // empty in that case.
            RemoveUserControl();
            if (userControl != null)
            {
                LoadUserControl(userControl);
            }

            // Refreshed after the swap so that currentSubWizardName names the new page.
            UpdateCurrentSubWizardName();

            // Next is enabled while the path has pages beyond this one. For example, a 3-page
            // masked text path at page 3 disables Next.
            if (currentSubWizardIndex > 1)
            {
                nPrev.Enabled = true;
                
                // GetLength(0) is the row length, that is, the number of pages on the selected
                // path.
                if (((Array)wizardPath.GetValue(selectedInputTypeIndex)).GetLength(0) > currentSubWizardIndex)
                {
                    nNext.Enabled = true;
                }
                else
                {
                    nNext.Enabled = false;
                }

                // Finish is enabled on every page after the first.
                nFinish.Enabled = true;
            }
            else
            {
                // Every row has at least two pages, so Next is always possible from page 1.
                nNext.Enabled = true;
                nPrev.Enabled = false;
                // Back on page 1, the Finish state is recomputed for the selected type.
                subWizard_InputTypeChanged(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Each loader maps a page number to a new page instance, or returns null for numbers
        /// outside its path.
        /// </summary>
        private UserControl LoadSimpleInputUserControl()
        {
            UserControl userControl = null;
    
            switch (currentSubWizardIndex)
            {
                // Page 2 is the last page on this path and uses the full behavior page.
                case 2:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.BehaviorFullSubWizard();
                    break;
            }

            return userControl;
        }

        private UserControl LoadPasswordInputUserControl()
        {
            UserControl userControl = null;
    
            switch (currentSubWizardIndex)
            {
                // Password input shares BehaviorFullSubWizard with simple input.
                case 2:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.BehaviorFullSubWizard();
                    break;
            }

            return userControl;
        }

        private UserControl LoadDateTimeFreeInputUserControl()
        {
            UserControl userControl = null;
    
            switch (currentSubWizardIndex)
            {
                case 2:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.DateTimeFreeInputSubWizard();
                    break;

                case 3:
                    // BehaviorSubWizard is page 3 for the free date, masked date, number and
                    // masked text paths.
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.BehaviorSubWizard();
                    break;

                case 4:
                    // The same editor page serves the masked date path at page 4.
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.DateTimeEditorSubWizard();
                    break;

                case 5:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.DateTimeFreeInputAdvSettingSubWizard();
                    break;
            }

            return userControl;
        }

        private UserControl LoadMaskedDatetimeInputUserControl()
        {
            UserControl userControl = null;
    
            switch (currentSubWizardIndex)
            {
                case 2:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.MaskedDatetimeInputSubWizard();
                    break;

                case 3:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.BehaviorSubWizard();
                    break;

                case 4:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.DateTimeEditorSubWizard();
                    break;
                    
                case 5:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.MaskedDatetimeInputAdvSettingSubWizard();
                    break;
            }

            return userControl;
        }

        private UserControl LoadNumericInputUserControl()
        {
            UserControl userControl = null;

            switch (currentSubWizardIndex)
            {
                case 2:
                    // GetWebInputNumberType reads this page from userControls[1], so it must stay
                    // page 2 of this path.
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.NumberSubWizard();
                    break;

                case 3:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.BehaviorSubWizard();
                    break;

                case 4:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.NumberEditorSubWizard();
                    break;

                case 5:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.NumberAdvSettingSubWizard();
                    break;
            }

            return userControl;
        }

        private UserControl LoadMaskedInputUserControl()
        {
            UserControl userControl = null;

            switch (currentSubWizardIndex)
            {
                case 2:
                    // Page 2 of a three-page path; page 3 is the shared behavior page.
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.MaskedInputSubWizard();
                    break;

                case 3:
                    userControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.BehaviorSubWizard();
                    break;
            }

            return userControl;
        }

        /// <summary>
        /// This assumes that page 2 of the numeric path is the NumberSubWizard, which
        /// LoadNumericInputUserControl guarantees. For every other type the result is false.
        /// </summary>
        private bool GetWebInputNumberType()
        {
            // Only the numeric path has a NumberSubWizard to read.
            if (selectedInputType == "NumericInput")
            {
                // Finish is disabled on page 1 for NumericInput, so by the time Finish is clicked,
                // page 2 has been built and cached here.
                NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.NumberSubWizard subWizard =
                userControls[1] as NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.NumberSubWizard;
                // Pulls the page's current entries into its fields before isDynamic is read.
                subWizard.UpdateValues();
                
                return subWizard.isDynamic;
            }

            return false;
        }

        /// <summary>
        /// The page shown is the one cached at currentSubWizardIndex - 1. It must implement
        /// IWebInputSubWizard.
        /// </summary>
        private bool IsCurrentSubWizardIsValid()
        {
            // Uses the cached instance for the current index, which is the same object the panel
            // is showing.
            NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.IWebInputSubWizard subWizard =
                    userControls[currentSubWizardIndex - 1] as NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.IWebInputSubWizard;

            // The result decides whether Next moves on.
            return subWizard.IsValid();
        }

        /// <summary>
        /// On page 1 the type may have been changed without leaving the page, so it is read again
        /// before applying.
        /// </summary>
        private void nFinish_Click(object sender, System.EventArgs e)
        {
            if (currentSubWizardName == "InputTypeSubWizard")
            {
                UpdateSelectedInputType();
                UpdateCurrentSubWizardName();
            }

            // False unless the type is NumericInput, in which case the flag comes from the number
            // page.
            bool numberType = GetWebInputNumberType();
            
            // UpdateData reports a violated rule by returning an exception, not by throwing it. A
            // null result means the choices were applied, and the form closes.
            Exception ex = manager.UpdateData(selectedInputType, numberType, userControls);

            if (ex == null)
            {
                // Set before Close so that a modal caller receives OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                // None keeps the modal form open so the user can correct the entries.
                this.DialogResult = DialogResult.None;
                MessageBox.Show(this, ex.Message, "Web Input Wizard constraint violation", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// The current page must validate before leaving it. Prev does not validate.
        /// </summary>
        private void nNext_Click(object sender, System.EventArgs e)
        {
            if (IsCurrentSubWizardIsValid())
            {
                // UpdateUIData runs first so that LoadNextSubWizard compares an up-to-date
                // selectedInputType against olderSelectedInputType.
                UpdateUIData();
                LoadNextSubWizard();
            }
        }

        private void nPrev_Click(object sender, System.EventArgs e)
        {
            // Moves back one page without validating the page being left.
            LoadPrevSubWizard();
        }

        /// <summary>
        /// e.CurrentIndex is zero-based while currentSubWizardIndex is one-based, hence the - 1.
        /// Each step moves one page so that exactly one link is added or removed per page.
        /// </summary>
        private void navigateLinkControl_NavigateLinkClick(object sender, NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.NavigateLinkEventArgs e)
        {
            // Zero-based position of the page on display, the same scale as e.CurrentIndex.
            int currentIndex = (currentSubWizardIndex - 1);

            if(e.CurrentIndex != currentIndex)
            {
                // For example, on page 4 (index 3), clicking link 1 runs LoadPrevSubWizard twice
                // and ends on page 2 with two links left.
                if (e.CurrentIndex > currentIndex)
                {
                    // Forward jumps go through LoadNextSubWizard directly, so the pages passed
                    // over are not validated.
                    while(e.CurrentIndex > currentSubWizardIndex - 1)
                    {
                        LoadNextSubWizard();
                    }
                }
                else
                {
                    // Each LoadPrevSubWizard call lowers currentSubWizardIndex, so the loop stops
                    // once the two positions match.
                    while(e.CurrentIndex < currentSubWizardIndex - 1)
                    {
                        LoadPrevSubWizard();
                    }
                }
            }
        }

        private void nCancel_Click(object sender, EventArgs e)
        {
            // No DialogResult is set here; the value comes from the button's designer setting.
            this.Close();
        }

        /// <summary>
        /// The frame style and palette are set through NUIManager, and the size is fixed here after
        /// the designer layout.
        /// </summary>
        private void WebInputWizard_Load(object sender, EventArgs e)
        {
            // The frame and palette are applied through NUIManager before the form is shown.
            NUIManager.SetPredefinedFrame(PredefinedFrame.Frame3D);

            NUIManager.Palette.Scheme = ColorScheme.VS2005;

            // Together with Sizable = false from the designer, the user cannot resize the form.
            FormBorderStyle = FormBorderStyle.FixedSingle;

            // Overrides the designer ClientSize of 717 by 565.
            this.Size = new System.Drawing.Size(775, 578);   
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not on finalization.
            if(disposing && components != null)
            {
                components.Dispose();
            }

            // The base class disposes the form and its child controls, including every page still
            // in the panel.
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebInputWizard));
            this.pnlCaption = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlNavigationLink = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nPrev = new Nevron.UI.WinForm.Controls.NButton();
            this.nNext = new Nevron.UI.WinForm.Controls.NButton();
            this.nCancel = new Nevron.UI.WinForm.Controls.NButton();
            this.nFinish = new Nevron.UI.WinForm.Controls.NButton();
            this.pnlSubWizard1 = new System.Windows.Forms.Panel();
            this.pnlSubWizard = new System.Windows.Forms.Panel();
            this.inputTypeSubWizard1 = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.InputTypeSubWizard();
            this.navigateLinkControl = new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.NavigateLinkControl();
            this.pnlCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlNavigationLink.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlSubWizard1.SuspendLayout();
            this.pnlSubWizard.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCaption
            // 
            this.pnlCaption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCaption.BackgroundImage")));
            this.pnlCaption.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlCaption.Controls.Add(this.pictureBox1);
            this.pnlCaption.Controls.Add(this.label2);
            this.pnlCaption.Controls.Add(this.label1);
            this.pnlCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCaption.Location = new System.Drawing.Point(0, 0);
            this.pnlCaption.Name = "pnlCaption";
            this.pnlCaption.Size = new System.Drawing.Size(715, 65);
            this.pnlCaption.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(14, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(39, 40);
            this.pictureBox1.TabIndex = 2;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(58, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(192, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Component Type: WebInput.NET 3.0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 15.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label1.Location = new System.Drawing.Point(56, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 30);
            this.label1.TabIndex = 0;
            this.label1.Text = "Component Wizard 2.0";
            // 
            // pnlNavigationLink
            // 
            this.pnlNavigationLink.Controls.Add(this.navigateLinkControl);
            this.pnlNavigationLink.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNavigationLink.Location = new System.Drawing.Point(0, 65);
            this.pnlNavigationLink.Name = "pnlNavigationLink";
            this.pnlNavigationLink.Size = new System.Drawing.Size(715, 27);
            this.pnlNavigationLink.TabIndex = 1;
            // 
            // pnlButtons
            // 
            this.pnlButtons.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlButtons.Controls.Add(this.label3);
            this.pnlButtons.Controls.Add(this.panel1);
            this.pnlButtons.Controls.Add(this.nPrev);
            this.pnlButtons.Controls.Add(this.nNext);
            this.pnlButtons.Controls.Add(this.nCancel);
            this.pnlButtons.Controls.Add(this.nFinish);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 504);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(715, 62);
            this.pnlButtons.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.Location = new System.Drawing.Point(3, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(187, 23);
            this.label3.TabIndex = 5;
            this.label3.Text = "© 2007 Intersoft Solutions Corp.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Silver;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(715, 1);
            this.panel1.TabIndex = 4;
            // 
            // nPrev
            // 
            this.nPrev.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.nPrev.Location = new System.Drawing.Point(422, 19);
            this.nPrev.Name = "nPrev";
            this.nPrev.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VS2005;
            this.nPrev.Size = new System.Drawing.Size(75, 23);
            this.nPrev.TabIndex = 3;
            this.nPrev.Text = "&Prev";
            this.nPrev.Click += new System.EventHandler(this.nPrev_Click);
            // 
            // nNext
            // 
            this.nNext.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.nNext.Location = new System.Drawing.Point(503, 19);
            this.nNext.Name = "nNext";
            this.nNext.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VS2005;
            this.nNext.Size = new System.Drawing.Size(75, 23);
            this.nNext.TabIndex = 2;
            this.nNext.Text = "&Next";
            this.nNext.Click += new System.EventHandler(this.nNext_Click);
            // 
            // nCancel
            // 
            this.nCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.nCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.nCancel.Location = new System.Drawing.Point(680, 19);
            this.nCancel.Name = "nCancel";
            this.nCancel.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VS2005;
            this.nCancel.Size = new System.Drawing.Size(75, 23);
            this.nCancel.TabIndex = 1;
            this.nCancel.Text = "&Cancel";
            this.nCancel.Click += new System.EventHandler(this.nCancel_Click);
            // 
            // nFinish
            // 
            this.nFinish.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.nFinish.Location = new System.Drawing.Point(599, 19);
            this.nFinish.Name = "nFinish";
            this.nFinish.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VS2005;
            this.nFinish.Size = new System.Drawing.Size(75, 23);
            this.nFinish.TabIndex = 0;
            this.nFinish.Text = "&Finish";
            this.nFinish.Click += new System.EventHandler(this.nFinish_Click);
            // 
            // pnlSubWizard1
            // 
            this.pnlSubWizard1.AutoScroll = true;
            this.pnlSubWizard1.BackColor = System.Drawing.Color.Transparent;
            this.pnlSubWizard1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSubWizard1.BackgroundImage")));
            this.pnlSubWizard1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlSubWizard1.Controls.Add(this.pnlSubWizard);
            this.pnlSubWizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubWizard1.Location = new System.Drawing.Point(0, 92);
            this.pnlSubWizard1.Name = "pnlSubWizard1";
            this.pnlSubWizard1.Size = new System.Drawing.Size(715, 412);
            this.pnlSubWizard1.TabIndex = 3;
            // 
            // pnlSubWizard
            // 
            this.pnlSubWizard.AutoScroll = true;
            this.pnlSubWizard.AutoSize = true;
            this.pnlSubWizard.BackColor = System.Drawing.Color.Transparent;
            this.pnlSubWizard.Controls.Add(this.inputTypeSubWizard1);
            this.pnlSubWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSubWizard.Location = new System.Drawing.Point(0, 0);
            this.pnlSubWizard.Name = "pnlSubWizard";
            this.pnlSubWizard.Size = new System.Drawing.Size(715, 412);
            this.pnlSubWizard.TabIndex = 0;
            // 
            // inputTypeSubWizard1
            // 
            this.inputTypeSubWizard1.BackColor = System.Drawing.Color.Transparent;
            this.inputTypeSubWizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inputTypeSubWizard1.Location = new System.Drawing.Point(0, 0);
            this.inputTypeSubWizard1.Name = "inputTypeSubWizard1";
            this.inputTypeSubWizard1.Size = new System.Drawing.Size(715, 412);
            this.inputTypeSubWizard1.TabIndex = 0;
            // 
            // navigateLinkControl
            // 
            this.navigateLinkControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navigateLinkControl.Location = new System.Drawing.Point(0, 0);
            this.navigateLinkControl.Name = "navigateLinkControl";
            this.navigateLinkControl.Size = new System.Drawing.Size(715, 27);
            this.navigateLinkControl.TabIndex = 0;
            this.navigateLinkControl.NavigateLinkClick += new NorroRa.WebUI.WebControls.WebInputWizard.SubWizards.NavigateLinkEventHandler(this.navigateLinkControl_NavigateLinkClick);
            // 
            // WebInputWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(717, 565);
            this.Controls.Add(this.pnlSubWizard1);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.pnlNavigationLink);
            this.Controls.Add(this.pnlCaption);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(21)), ((System.Byte)(110)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "WebInputWizard";
            this.Sizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "WebInput.NET Wizard";
            this.Load += new System.EventHandler(this.WebInputWizard_Load);
            this.pnlCaption.ResumeLayout(false);
            this.pnlCaption.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlNavigationLink.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlSubWizard1.ResumeLayout(false);
            this.pnlSubWizard1.PerformLayout();
            this.pnlSubWizard.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
