/*
 * Holds the date/time format string, mask expression and culture name of a masked datetime input
 * control, and lets the user edit them with preset radio buttons, custom text boxes and a culture
 * combo box. The three internal fields are the state shared with the caller: RefreshDisplay copies
 * them into the controls, IsValid checks the custom inputs, and UpdateValues writes the controls
 * back into the fields. RefreshDisplay and UpdateValues hold the same table of eleven format/mask
 * pairs, so any change to one table must be made in the other.
 */
using System;
using System.Windows.Forms;

namespace NorroRa.WebUI.WebControls.WebInputWizard.SubWizards
{
  /// <summary>
  /// The <see cref="MaskedDatetimeInputSubWizard"/> provides its own interface for setting the masked datetime input control properties.
  /// </summary>

  public partial class MaskedDatetimeInputSubWizard : UserControl, IWebInputSubWizard
  {
    #region Fields

    /// <summary>
    /// Format string that RefreshDisplay matches exactly; any value outside the eleven presets,
    /// null included, is shown as a custom format.
    /// </summary>
    internal string format = null;
    internal string cultureFullName = null;
    /// <summary>
    /// Each preset mask has the same layout as its format, with 0 in place of each numeric field
    /// and L in place of each text field; for example, "dd-MMM-yy" pairs with "00-LLL-00".
    /// </summary>
    internal string maskExpression = null;

    #endregion

    #region Constructors
    /// <summary>
    /// Creates an instance of the this editor.
    /// </summary>
    public MaskedDatetimeInputSubWizard()
    {
      InitializeComponent();
    }
    #endregion

    #region Public Methods

    /// <summary>
    /// Updates the user interface with values from the edited control.
    /// </summary>
    public void RefreshDisplay()
    {
      // Cleared first so that picking a preset does not leave an earlier custom format in the box.
      this.nTxtFormat.Text = null;

      // Example: "hh:mm tt" checks the Medium Time button and sets the mask to "00:00 LL".
      // Matching is exact and case-sensitive, so "hh:mm TT" falls to the custom branch.
      switch (this.format)
      {
        case "MM/dd/yyyy":
          this.nRdoSimpleLongDateUS.Checked = true;
          this.maskExpression = "00/00/0000";
          break;
        case "dd/MM/yyyy":
          this.nRdoSimpleLongDateAsianAustralia.Checked = true;
          this.maskExpression = "00/00/0000";
          break;
        case "MM/dd/yy":
          this.nRdoShortDate.Checked = true;
          this.maskExpression = "00/00/00";
          break;
        case "dd-MMM-yy":
          this.nRdoMediumDate.Checked = true;
          this.maskExpression = "00-LLL-00";
          break;
        case "yyyy-MM-dd":
          this.nRdoISODate.Checked = true;
          this.maskExpression = "0000-00-00";
          break;
        case "HH:mm":
          this.nRdoShortTime.Checked = true;
          this.maskExpression = "00:00";
          break;
        case "hh:mm tt":
          this.nRdoMediumTime.Checked = true;
          this.maskExpression = "00:00 LL";
          break;
        case "hh:mm:ss tt":
          this.nRdoLongTime.Checked = true;
          this.maskExpression = "00:00:00 LL";
          break;
        case "MM/dd/yy HH:mm":
          this.nRdoShortDateShortTime.Checked = true;
          this.maskExpression = "00/00/00 00:00";
          break;
        case "dd-MMM-yy hh:mm tt":
          this.nRdoMediumDateMediumTime.Checked = true;
          this.maskExpression = "00-LLL-00 00:00 LL";
          break;
        case "MM/dd/yyyy hh:mm:ss tt":
          this.nRdoLongDateLongTime.Checked = true;
          this.maskExpression = "00/00/0000 00:00:00 LL";
          break;
        // The custom branch fills both text boxes from the fields as they stand; it does not
        // derive a mask from the format.
        default:
          this.nRdoCustomFormat.Checked = true;
          this.nTxtFormat.Text = this.format;
          this.nTxtMaskExpression.Text = this.maskExpression;
          break;
      }

      // Selects the combo box entry that matches cultureFullName.
      CommonSubWizardMethods.RefreshCultureInfo(nCmbCultureInfo, this.cultureFullName);
    }
    /// <summary>
    /// Gets values from the user interface to the edited control.
    /// </summary>
    public void UpdateValues()
    {
      // The helper returns the Name of the checked radio button among this form's controls, so the
      // switch below depends on the Name strings the designer assigns.
      string radioControlName = CommonSubWizardMethods.GetCheckedRadioButtonName(this.Controls);

      #region Set common values

      // The inverse of the table in RefreshDisplay: each preset button sets the format and its
      // paired mask together.
      switch (radioControlName)
      {
        case "nRdoSimpleLongDateUS":
          this.format = "MM/dd/yyyy";
          this.maskExpression = "00/00/0000";
          break;
        case "nRdoSimpleLongDateAsianAustralia":
          this.format = "dd/MM/yyyy";
          this.maskExpression = "00/00/0000";
          break;
        case "nRdoShortDate":
          this.format = "MM/dd/yy";
          this.maskExpression = "00/00/00";
          break;
        case "nRdoMediumDate":
          this.format = "dd-MMM-yy";
          this.maskExpression = "00-LLL-00";
          break;
        case "nRdoISODate":
          this.format = "yyyy-MM-dd";
          this.maskExpression = "0000-00-00";
          break;
        case "nRdoShortTime":
          this.format = "HH:mm";
          this.maskExpression = "00:00";
          break;
        case "nRdoMediumTime":
          this.format = "hh:mm tt";
          this.maskExpression = "00:00 LL";
          break;
        case "nRdoLongTime":
          this.format = "hh:mm:ss tt";
          this.maskExpression = "00:00:00 LL";
          break;
        case "nRdoShortDateShortTime":
          this.format = "MM/dd/yy HH:mm";
          this.maskExpression = "00/00/00 00:00";
          break;
        case "nRdoMediumDateMediumTime":
          this.format = "dd-MMM-yy hh:mm tt";
          this.maskExpression = "00-LLL-00 00:00 LL";
          break;
        case "nRdoLongDateLongTime":
          this.format = "MM/dd/yyyy hh:mm:ss tt";
          this.maskExpression = "00/00/0000 00:00:00 LL";
          break;
        // Reached for nRdoCustomFormat and for any name not listed above, so the custom text boxes
        // are taken as they are.
        default:
          this.format = this.nTxtFormat.Text;
          this.maskExpression = nTxtMaskExpression.Text;
          break;
      }

      #endregion
      // Stores the text of the selected combo box item, which RefreshDisplay later passes back to
      // select it again.
      this.cultureFullName = this.nCmbCultureInfo.Items[this.nCmbCultureInfo.SelectedIndex].Text;
    }
    /// <summary>
    /// Returns true if the control state its valid, otherwise false.
    /// </summary>
    public bool IsValid()
    {
      // Only custom mode is checked, so every preset passes. The method stops at the first empty
      // box, warns the user, moves focus there and returns false.
      if (this.nRdoCustomFormat.Checked)
      {
        if (string.IsNullOrEmpty(this.nTxtFormat.Text))
          {
            MessageBox.Show("Custom format cannot be empty", "Warning", MessageBoxButtons.OK);
            this.nTxtFormat.Focus();
            return false;
          }
          if (string.IsNullOrEmpty(this.nTxtMaskExpression.Text))
          {
            MessageBox.Show("Custom mask expression cannot be empty", "Warning", MessageBoxButtons.OK);
            this.nTxtMaskExpression.Focus();
            return false;
          }
      }


      return true;
    }
    #endregion

    #region Event Handler
    /// <summary>
    /// Tooltips are attached on Load instead of in the designer code.
    /// </summary>
    private void MaskedDatetimeInputSubWizard_Load(object sender, EventArgs e)
    {
      this.tTipCultureInfo.SetToolTip(this.nCmbCultureInfo,   "Choose a specific culture that provides information about the writing system, the calendar used, how to format numeric, and how to format dates and sort strings."); 
      this.tTipFormat.SetToolTip(this.nTxtFormat,             "Specifies custom format specifiers to construct a DateTime formatting pattern that yields the output you prefer.");
      this.tTipMaskExpression.SetToolTip(this.nTxtMaskExpression, "An expression that evaluates to a sequence of contiguous characters.");
    }
    #endregion
  }
}
