/*
 * Runs a design-time dialog that edits a WebInput control through a clone, so nothing reaches the
 * original until OK or Apply. The Properties tab maps tree nodes to the clone's sub-objects in a
 * PropertyGrid. The Mode tab drives display format, edit format, highlight and editor settings
 * through check boxes, radio buttons and a list of predefined patterns, and a third tab hosts a
 * layout manager. When the Mode tab is shown, FillModeTab copies the clone into the widgets, and
 * the click handlers then keep the widgets consistent with each other; UpdateControl reads them
 * back, or checks the clone directly if the tab was never filled, and copies the clone into the
 * original. Two flags carry state across handlers: isFillModeTab picks the UpdateControl path, and
 * isPredefinedSelectedIndexChanged stops the highlight combo from resetting the pattern combo
 * while a pattern loads.
 */
namespace NorroRa.WebUI.WebControls.WebInputDesigner
{
	using System;
	using Nevron.UI.WinForm.Controls;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using NorroRa.WebUI.Editor;
	using NorroRa.WebUI.WebControls;
	using NorroRa.WebUI;
	using NorroRa.WebUI.WebInput;

	/// <summary>
	/// A dialog that keeps both the caller's control and its working clone for its whole lifetime;
	/// handlers change only the clone, and UpdateControl is the single place that writes the
	/// original.
	/// </summary>
	public class WebInputDesigner : NForm
	{
		#region Fields (17)

		/// <summary>
		/// The working clone that the property grid and the Mode tab widgets edit; btnOK_Click
		/// disposes it after a successful commit.
		/// </summary>
		private WebInput ctrl;
		/// <summary>
		/// Pattern list filled by InitPredefinedExpression with 22 entries, one per item of
		/// cboPredefinedFormat, and looked up by that combo's SelectedIndex.
		/// </summary>
		private System.Collections.ArrayList expressions;
		/// <summary>
		/// False until FillModeTab completes without an exception; nothing in this class sets it
		/// back to false, so after one successful fill every later commit reads the widgets.
		/// </summary>
		private bool isFillModeTab;
		/// <summary>
		/// Set only while cboPredefinedFormat_SelectedIndexChanged loads a pattern; while true,
		/// cboHighLightType_SelectedIndexChanged leaves the pattern combo alone.
		/// </summary>
		private bool isPredefinedSelectedIndexChanged;
		/// <summary>
		/// Created and placed on nTabPage3 in the constructor.
		/// </summary>
		private NorroRa.WebUI.Editor.LayoutManager layoutManager;
		/// <summary>
		/// The pattern most recently loaded; it is read only inside the handler that sets it.
		/// </summary>
		private PredefinedExpression pExpression;
		/// <summary>
		/// The control passed to the constructor; it changes only through CopyFrom and the ID copy
		/// in UpdateControl.
		/// </summary>
		private WebInput orgCtrl;
		/// <summary>
		/// Held as object because its type is found by reflection in InitializeHtmlEditor, so every
		/// property is set by name through SetValue.
		/// </summary>
		private object htmlEditor1;
		private NButton btnApply;
		private NButton btnCancel;
		private NButton btnOK;
		private System.ComponentModel.IContainer components;
		private NCheckBox chkDisplayIsEnabled;
		private NCheckBox chkEditIsEnabled;
		private NCheckBox chkIsHighLightEnabled;
		private NComboBox cboHighLightType;
		private NComboBox cboPredefinedFormat;
		private NDecorator nDecorator5;
		private NGroupBox nGroupBox1;
		private NGroupBox nGroupBox2;
		private NGroupBoxEx nGroupBoxEx1;
		private NGroupBoxEx nGroupBoxEx2;
		private NGroupBoxEx nGroupBoxEx3;
		private NGroupBoxEx nGroupBoxEx4;
		private NRadioButton rdoEditorDateTime;
		private NRadioButton rdoEditorNone;
		private NRadioButton rdoEditorNumber;
		private NRadioButton rdoEditTypeDateTime;
		private NRadioButton rdoEditTypeDynamicNumber;
		private NRadioButton rdoEditTypeNumber;
		private NRadioButton rdoEditTypeOther;
		private NRadioButton rdoDisplayTypeDateTime;
		private NRadioButton rdoDisplayTypeNumber;
		private NTabControl nTabControl1;
		private NTabPage nTabPage1;
		private NTabPage nTabPage2;
		private NTabPage nTabPage3;
		private NTextBox txtDisplayFormatExpression;
		private NTextBox txtEditFormatExpression;
		private NTextBox txtEditMaskExpression;
		private NTreeView nTreeView1;
		private PictureBox pictureBox1;
		private PropertyGrid propertyGrid1;
		private Label lblModeDesc;
		private Label lblStatus;
		private Label label10;
		private Label label11;
		private Label label12;
		private Label label13;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private NSplitter nSplitter1;
		private Panel panel5;
		private ImageList imageList1;

		#endregion Fields

		#region Constructors (1)

		/// <summary>
		/// With a null control only the widgets are built; no clone, layout manager or pattern list
		/// is created, and the tree's root keeps its bare "WebInput - " text.
		/// </summary>
		public WebInputDesigner(WebInput control)
		{
			// Must run first, because the steps below use nTabPage3, nTreeView1 and
			// cboPredefinedFormat, which exist only after it.
			InitializeComponent();
			if(control!=null)
			{
				this.orgCtrl = control;
				// The designer edits a clone and writes back into orgCtrl only on OK or Apply, so
				// Cancel discards every change.
				object obj = this.orgCtrl.Clone();
				// The as cast yields null rather than throwing when the clone is not a WebInput.
				this.ctrl = obj as WebInput;
				// A clone built from another load of the control's assembly would fail the cast
				// above; the assembly is compared before the null check so that case gets this
				// specific message.
				if(!control.GetType().Assembly.Equals(obj.GetType().Assembly))
				{
					throw new DesignerInvalidCastException("The Designer's assembly has been locked by Visual Studio.NET IDE and had caused WebInput.NET Designer failed to be loaded. Please restart VS.NET ... ");
				}
				if(this.ctrl==null)
				{
					// The half-built form is closed and disposed before the throw, so its
					// components are released; the caller receives the exception and never the
					// instance.
					this.Close();
					this.Dispose(true);
					throw new Exception("Control failed to clone.");
				}
				// ID is copied by hand onto the clone.
				this.ctrl.ID = this.orgCtrl.ID;

				this.InitializeHtmlEditor();

				this.layoutManager = new NorroRa.WebUI.Editor.LayoutManager();
				this.nTabPage3.Controls.Add(this.layoutManager);
				// The layout manager receives both the original and the clone.
				this.layoutManager.Initialize(this.orgCtrl,this.ctrl);
				// OnLoad is called only after Initialize has handed over both controls.
				this.layoutManager.OnLoad();
				// AfterSelect tells the root's children apart by this "WebInput - " prefix, so the
				// ID is appended to it and must not replace it.
				this.nTreeView1.Nodes[0].Text = "WebInput - " + this.orgCtrl.ID;
				// Runs last, after the combo's items already exist; the -1 selection it sets is
				// ignored by the pattern handler, which acts only on indexes above 0.
				this.InitPredefinedExpression();
			}
		}

		#endregion Constructors

		#region Methods (34)


		#region Private Methods (34)

		/// <summary>
		/// Copies the clone's values into the Mode tab. isFillModeTab is set only when every step
		/// succeeds, and from then on UpdateControl reads the widgets back instead of checking the
		/// clone directly.
		/// </summary>
		private void FillModeTab()
		{
			// An exception from any step shows a message and leaves isFillModeTab as it was, so
			// the widgets may be left half-filled.
			try
			{
				this.SetDisplayFormatData();
				this.SetEditFormatData();
				this.SetHighLightData();
				// The visualization steps must come after the data steps, since they read the
				// checkboxes those steps set; the edit visualization also resets the highlight
				// combo that SetHighLightData just filled. The editor visualization checks None,
				// so the control's editor is read after it.
				this.SetDisplayFormatVisualization();
				this.SetEditFormatVisualization();
				this.SetEditorVisualization(this.GetCurrentEditorType());
				this.SetEditorData();
				this.isFillModeTab = true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"WebInput Designer Error");
			}
		}

		/// <summary>
		/// Sets the editor radios to None and turns both editors off on the clone at once, without
		/// waiting for UpdateControl the way GetEditorData does.
		/// </summary>
		private void ResetEditorChoice()
		{
			try
			{
				this.rdoEditorDateTime.Checked = this.rdoEditorNumber.Checked = false;
				this.rdoEditorNone.Checked = true;
				this.ctrl.CalculatorEditor.IsEnabled = this.ctrl.DateTimeEditor.IsEnabled = false;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"WebInput Designer Error");
			}
		}

		/// <summary>
		/// Builds the pattern list in the same order as the combo's resource items. Entries after
		/// the first give, in order, the name, the display format, edit format and mask
		/// expressions, the highlight type, the mask type, the format type and a description.
		/// </summary>
		private void InitPredefinedExpression()
		{
			// A new list on each call, so calling this again does not duplicate entries.
			this.expressions = new ArrayList();

			// Index 0 is a placeholder with empty expressions and a null description; the handler
			// skips index 0, so it is never loaded, and it keeps list indexes equal to combo
			// indexes.
			this.expressions.Add(
				new PredefinedExpression(
				"[Custom]",
				"",
				"",
				"",
				HighLightType.None,
				null));

			//Number Mask
			this.expressions.Add(
				new PredefinedExpression(
				"Currency (DisplayFormat)",
				"c",
				"",
				"",
				HighLightType.None,
				MaskType.Number,
				FormatType.Number,
				"Common currency input mode. Please enables DisplayFormat only. Tips: Set NumericInput=False (default) to allow negative and decimal input."));
			// Puts "c" in the edit-format slot with an empty mask, which matches the clone-path
			// rule in UpdateControl that DynamicNumber needs a format only.
			this.expressions.Add(
				new PredefinedExpression(
				"Currency (DynamicNumber)",
				"",
				"c",
				"",
				HighLightType.None,
				MaskType.DynamicNumber,
				FormatType.Number,
				"Currency input with dynamic number mode. Please enables EditFormat only. Tips: Set NumericInput=False (default) to allow negative and decimal input."));
			// Empty display slot plus MaskType.Other: loading it leaves display off and checks
			// edit type Other, GetCurrentEditorType then returns "Other", and so all three editor
			// radios end up disabled.
			this.expressions.Add(
				new PredefinedExpression(
				"Phone Number",
				"",
				"(###) 000-0000",
				"(999) 000-0000",
				HighLightType.None,
				MaskType.Other,
				FormatType.Number,
				"US phone number input. Tips: Set MaskInfo.SkipOptional=False to avoid character skipping during input."));
			this.expressions.Add(
				new PredefinedExpression(
				"Social Security Number",
				"",
				"000-00-0000",
				"000-00-0000",
				HighLightType.None,
				MaskType.Other,
				FormatType.Number,
				"US social security number input."));
			this.expressions.Add(
				new PredefinedExpression(
				"Zip Code",
				"",
				"00000-####",
				"00000-9999",
				HighLightType.None,
				MaskType.Other,
				FormatType.Number,
				"US zip code input. Tips: Set MaskInfo.SkipOptional=False to avoid character skipping during input."));
			this.expressions.Add(
				new PredefinedExpression(
				"Extension",
				"",
				"#####",
				"99999",
				HighLightType.None,
				MaskType.Other,
				FormatType.Number,
				"US extension input. Tips: Set MaskInfo.SkipOptional=False to avoid character skipping during input."));

			// Date and time entries repeat one string as display and edit format, so loading them
			// turns both formats on; both type radios go to DateTime, and HighLightType.Date puts
			// the highlight combo at index 1.
			this.expressions.Add(
				new PredefinedExpression(
				"Long Date (US)",
				"dddd, MMMM dd, yyyy",
				"dddd, MMMM dd, yyyy",
				">L<????????, >L<???????? 00, 0000",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"US Long Date input."));

			this.expressions.Add(
				new PredefinedExpression(
				"Medium Date (US)",
				"dd-MMM-yyyy",
				"dd-MMM-yyyy",
				"00->L<LL-0000",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"US Medium Date input."));

			this.expressions.Add(
				new PredefinedExpression(
				"Short Date (US)",
				"MM/dd/yyyy",
				"MM/dd/yyyy",
				"00/00/0000",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"US Short Date input."));

			// Time-only entries also use the DateTime mask and format types and the Date highlight
			// type.
			this.expressions.Add(
				new PredefinedExpression(
				"Long Time",
				"hh:mm:ss tt",
				"hh:mm:ss tt",
				"99:00:00 >LL",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"General Long Time input. Tips: Set CaseSensitive=True for formatted designator character case."));

			this.expressions.Add(
				new PredefinedExpression(
				"Medium Time",
				"hh:mm tt",
				"hh:mm tt",
				"99:00 >LL",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"General Medium Time input. Tips: Set CaseSensitive=True for formatted designator character case."));

			this.expressions.Add(
				new PredefinedExpression(
				"Short Time",
				"hh:mm",
				"hh:mm",
				"99:00",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"General Short Time input. Tips: Set MaskInfo.SkipOptional=False to avoid character skipping during input."));

			this.expressions.Add(
				new PredefinedExpression(
				"Long Date Long Time (US)",
				"dddd, MMMM dd, yyyy hh:mm:ss tt",
				"dddd, MMMM dd, yyyy hh:mm:ss tt",
				">L<????????, >L<???????? 00, 0000 99:00:00 >LL",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"Tips: Set CaseSensitive=True for formatted designator character case."));

			this.expressions.Add(
				new PredefinedExpression(
				"Long Date Medium Time (US)",
				"dddd, MMMM dd, yyyy hh:mm tt",
				"dddd, MMMM dd, yyyy hh:mm tt",
				">L<????????, >L<???????? 00, 0000 99:00 >LL",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"Tips: Set CaseSensitive=True for formatted designator character case."));

			this.expressions.Add(
				new PredefinedExpression(
				"Long Date Short Time (US)",
				"dddd, MMMM dd, yyyy hh:mm",
				"dddd, MMMM dd, yyyy hh:mm",
				">L<????????, >L<???????? 00, 0000 99:00",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"Tips: Set MaskInfo.SkipOptional=False to avoid character skipping during input."));

			this.expressions.Add(
				new PredefinedExpression(
				"Medium Date Long Time (US)",
				"dd-MMM-yyyy hh:mm:ss tt",
				"dd-MMM-yyyy hh:mm:ss tt",
				"00->L<LL-0000 99:00:00 >LL",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"Tips: Set CaseSensitive=True for formatted designator character case."));

			this.expressions.Add(
				new PredefinedExpression(
				"Medium Date Medium Time (US)",
				"dd-MMM-yyyy hh:mm tt",
				"dd-MMM-yyyy hh:mm tt",
				"00->L<LL-0000 99:00 >LL",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"Tips: Set CaseSensitive=True for formatted designator character case."));

			this.expressions.Add(
				new PredefinedExpression(
				"Medium Date Short Time (US)",
				"dd-MMM-yyyy hh:mm",
				"dd-MMM-yyyy hh:mm",
				"00->L<LL-0000 99:00",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"Tips: Set MaskInfo.SkipOptional=False to avoid character skipping during input."));

			this.expressions.Add(
				new PredefinedExpression(
				"Short Date Long Time (US)",
				"MM/dd/yyyy hh:mm:ss tt",
				"MM/dd/yyyy hh:mm:ss tt",
				"99/99/0000 99:00:00 >LL",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"Tips: Set CaseSensitive=True for formatted designator character case."));

			this.expressions.Add(
				new PredefinedExpression(
				"Short Date Medium Time (US)",
				"MM/dd/yyyy hh:mm tt",
				"MM/dd/yyyy hh:mm tt",
				"99/99/0000 99:00 >LL",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"Tips: Set CaseSensitive=True for formatted designator character case."));

			this.expressions.Add(
				new PredefinedExpression(
				"Short Date Short Time (US)",
				"MM/dd/yyyy hh:mm",
				"MM/dd/yyyy hh:mm",
				"99/99/0000 99:00",
				HighLightType.Date,
				MaskType.DateTime,
				FormatType.DateTime,
				"Tips: Set MaskInfo.SkipOptional=False to avoid character skipping during input."));

			// Starts with no selection, so no pattern is applied until the user picks one.
			this.cboPredefinedFormat.SelectedIndex = -1;
		}


		private void InitializeHtmlEditor()
		{
			// The HTML editor is loaded by name at run time; if the assembly or type is not found,
			// GetType or CreateInstance fails and the constructor throws.
			System.Reflection.Assembly asmblyHtmlEditor = System.Reflection.Assembly.LoadWithPartialName("NorroRa.WinUI.HtmlEditor");
			Type typeHtmlEditor = asmblyHtmlEditor.GetType("NorroRa.WinUI.HtmlEditor.HtmlEditor");
			this.htmlEditor1 = Activator.CreateInstance(typeHtmlEditor);
			// Anchoring on all four sides makes the editor stretch with its parent when that
			// parent resizes.
			this.SetValue(this.htmlEditor1, "Anchor",
				((AnchorStyles.Top | AnchorStyles.Bottom) 
				| AnchorStyles.Left) | AnchorStyles.Right);
			this.SetValue(this.htmlEditor1, "IsContextMenuEnabled", false);
			this.SetValue(this.htmlEditor1, "Name", "htmlEditor1");
			// 0x1c8 by 0xd8 is 456 by 216 pixels, placed at (8, 80).
			this.SetValue(this.htmlEditor1, "Size", new Size(0x1c8, 0xd8));
			this.SetValue(this.htmlEditor1, "Location", new Point(8, 80));
			this.SetValue(this.htmlEditor1, "TabIndex", 13);
			this.SetValue(this.htmlEditor1, "OpenLinksInNewWindow", false);
			Type typeEncodingType = asmblyHtmlEditor.GetType("NorroRa.WinUI.HtmlEditor.EncodingType");
			// Properties are set through TypeDescriptor because the type is known only at run
			// time; the enum value is parsed against the loaded assembly's own EncodingType.
			this.SetValue(this.htmlEditor1, "DocumentEncoding", Enum.Parse(typeEncodingType, "UTF8"));
		}

		/// <summary>
		/// Sets a property by name through TypeDescriptor, filtered by PersistenceModeAttribute; a
		/// missing or read-only property is skipped silently.
		/// </summary>
		private void SetValue(object comp, string propName, object propValue)
		{
			object objectTypeDescriptor = comp;
			// Only properties that pass the PersistenceModeAttribute filter are in the collection,
			// so a property excluded by that filter counts as missing.
			PropertyDescriptorCollection objs3 = TypeDescriptor.GetProperties(objectTypeDescriptor, new Attribute[] { System.Web.UI.PersistenceModeAttribute.Attribute });
			PropertyDescriptor desc = objs3[propName];
			// A read-only property is skipped instead of letting PropertyDescriptor.SetValue fail.
			if((desc!=null) && !desc.IsReadOnly)
			{
				desc.SetValue(comp, propValue);
			}
		}

		/// <summary>
		/// Copies the clone's display format into the check box, text box and type radios; it does
		/// not touch Enabled states, which SetDisplayFormatVisualization sets afterwards.
		/// </summary>
		private void SetDisplayFormatData()
		{
			FormatValidatorInfo info = this.ctrl.DisplayFormat;
			
			this.chkDisplayIsEnabled.Checked = info.IsEnabled;
			this.txtDisplayFormatExpression.Text = info.Format;

			switch (info.Type)
			{
				// Any other type leaves both radio buttons as they were.
				default: return;
				case FormatType.DateTime: this.rdoDisplayTypeDateTime.Checked = true; return;
				case FormatType.Number: this.rdoDisplayTypeNumber.Checked = true; return;
			}
		}

		/// <summary>
		/// Writes the display widgets back into the clone's DisplayFormat; with the format enabled
		/// but neither type radio checked, Type keeps the value it already had.
		/// </summary>
		private void GetDisplayFormatData()
		{
			FormatValidatorInfo info = this.ctrl.DisplayFormat;
			info.IsEnabled = this.chkDisplayIsEnabled.Checked;
			if(info.IsEnabled)
			{
				info.Format = this.txtDisplayFormatExpression.Text;
				if(this.rdoDisplayTypeDateTime.Checked)
				{
					info.Type = FormatType.DateTime;
				}
				else if(this.rdoDisplayTypeNumber.Checked)
				{
					info.Type = FormatType.Number;
				}
			}
			else
			{
				// A disabled display format is stored with no format and the DateTime type.
				info.Format = null;
				info.Type = FormatType.DateTime;
			}
		}

		/// <summary>
		/// Same as SetDisplayFormatData for the edit format, adding the mask expression taken from
		/// MaskInfo.
		/// </summary>
		private void SetEditFormatData()
		{
			MaskValidatorInfo info = this.ctrl.EditFormat;
			
			this.chkEditIsEnabled.Checked = info.IsEnabled;
			this.txtEditFormatExpression.Text = info.Format;
			this.txtEditMaskExpression.Text = info.MaskInfo.MaskExpression;

			switch (info.Type)
			{
				default: return;
				case MaskType.DateTime: this.rdoEditTypeDateTime.Checked = true; return;
				case MaskType.DynamicNumber: this.rdoEditTypeDynamicNumber.Checked = true; return;
				case MaskType.Number: this.rdoEditTypeNumber.Checked = true; return;
				case MaskType.Other: this.rdoEditTypeOther.Checked = true; return;
			}
		}

		/// <summary>
		/// With edit format enabled and no type radio checked, the final else stores
		/// MaskType.Other, unlike the display side, which keeps its old type.
		/// </summary>
		private void GetEditFormatData()
		{
			MaskValidatorInfo info = this.ctrl.EditFormat ;

			info.IsEnabled = this.chkEditIsEnabled.Checked;
			if(info.IsEnabled)
			{
				info.Format = this.txtEditFormatExpression.Text;
				info.MaskInfo.MaskExpression = this.txtEditMaskExpression.Text;
				if(this.rdoEditTypeDateTime.Checked)
				{
					info.Type = MaskType.DateTime;
				}
				else if(this.rdoEditTypeNumber.Checked)
				{
					info.Type = MaskType.Number;
				}
				else if(this.rdoEditTypeDynamicNumber.Checked)
				{
					info.Type = MaskType.DynamicNumber;
				}
				else
				{
					info.Type = MaskType.Other;
				}
			}
			else
			{
				info.Format = null;
				info.MaskInfo.MaskExpression = null;
				// A disabled edit format is stored with no format, no mask and the DateTime type.
				info.Type = MaskType.DateTime;
			}
		}

		private void SetHighLightData()
		{
			HighLight info = this.ctrl.HighLight;

			this.chkIsHighLightEnabled.Checked = info.IsEnabled;
			switch (info.Type)
			{
				// Combo indexes 0, 1, 2 stand for None, Date, Number; GetHighLightData and the
				// pattern handler use the same mapping.
				case HighLightType.None: this.cboHighLightType.SelectedIndex = 0;
					return;
				case HighLightType.Date: this.cboHighLightType.SelectedIndex = 1;
					return;
				case HighLightType.Number: this.cboHighLightType.SelectedIndex = 2;
					return;
				default: this.cboHighLightType.SelectedIndex = -1;
					return;
			}
		}

		/// <summary>
		/// Writes the highlight widgets into the clone; when highlighting is disabled, the type is
		/// forced to None whatever the combo shows.
		/// </summary>
		private void GetHighLightData()
		{
			HighLight info = this.ctrl.HighLight;

			info.IsEnabled = this.chkIsHighLightEnabled.Checked;
			if (info.IsEnabled)
			{
				// An index of -1 leaves the previous highlight type in place.
				switch (this.cboHighLightType.SelectedIndex)
				{
					case 0:	info.Type = HighLightType.None;
						return;
					case 1:	info.Type = HighLightType.Date;
						return;
					case 2:	info.Type = HighLightType.Number;
						return;
				}
			}
			else
			{
				info.Type = HighLightType.None;
			}
		}

		/// <summary>
		/// Reads the clone into the radio buttons, DateTime first; if both editors are enabled,
		/// DateTime wins.
		/// </summary>
		private void SetEditorData()
		{
			if(this.ctrl.DateTimeEditor.IsEnabled)
			{
				this.rdoEditorDateTime.Checked = true;
			}
			else if(this.ctrl.CalculatorEditor.IsEnabled)
			{
				this.rdoEditorNumber.Checked = true;
			}
			else
			{
				this.rdoEditorNone.Checked = true;
			}
		}

		/// <summary>
		/// Writes the editor chosen with the radio buttons into the clone; None turns both off.
		/// </summary>
		private void GetEditorData()
		{
			this.ctrl.DateTimeEditor.IsEnabled = this.rdoEditorDateTime.Checked;
			this.ctrl.CalculatorEditor.IsEnabled = this.rdoEditorNumber.Checked;
		}

		/// <summary>
		/// Applies the display check box to its dependent widgets; it never changes
		/// chkDisplayIsEnabled.Enabled, which rdoEditTypeOther_Click and the edit handlers manage.
		/// </summary>
		private void SetDisplayFormatVisualization()
		{
			this.rdoDisplayTypeDateTime.Enabled = this.rdoDisplayTypeNumber.Enabled = this.chkDisplayIsEnabled.Checked;
			
			// Turning display off unchecks both type radios and empties the text, so re-enabling
			// starts with no type and no expression.
			if(!this.chkDisplayIsEnabled.Checked)
			{
				this.txtDisplayFormatExpression.Enabled = this.rdoDisplayTypeDateTime.Checked = this.rdoDisplayTypeNumber.Checked = false;
				this.txtDisplayFormatExpression.Text = null;
			}
			else 
			{
				this.txtDisplayFormatExpression.Enabled = true;
			}
		}

		/// <summary>
		/// Same job for the edit widgets, plus the highlight lock; the final
		/// SetHighLightVisualization call enables or disables the highlight combo to match and
		/// clears its selection.
		/// </summary>
		private void SetEditFormatVisualization()
		{
			this.rdoEditTypeDateTime.Enabled = this.rdoEditTypeDynamicNumber.Enabled = this.rdoEditTypeNumber.Enabled = this.rdoEditTypeOther.Enabled = this.chkEditIsEnabled.Checked;

			if(!this.chkEditIsEnabled.Checked)
			{
				// Switching edit format off also unchecks every edit type and clears its
				// expressions.
				this.txtEditFormatExpression.Enabled = this.txtEditMaskExpression.Enabled = this.rdoEditTypeDateTime.Checked = this.rdoEditTypeDynamicNumber.Checked = this.rdoEditTypeNumber.Checked = this.rdoEditTypeOther.Checked = false;
				// Turning edit off unchecks highlighting but leaves its check box usable, so
				// highlighting can still be turned on alone.
				this.chkIsHighLightEnabled.Checked = false;
				this.chkIsHighLightEnabled.Enabled = true;
				this.txtEditFormatExpression.Text = null;
				this.txtEditMaskExpression.Text = null;
			}
			else
			{
				// While an edit format is on, highlighting is forced on and locked.
				this.chkIsHighLightEnabled.Checked = true;
				this.chkIsHighLightEnabled.Enabled = false;
				this.txtEditFormatExpression.Enabled = this.txtEditMaskExpression.Enabled = true;
			}

			this.SetHighLightVisualization();
		}

		private void SetHighLightVisualization()
		{
			this.cboHighLightType.Enabled = this.chkIsHighLightEnabled.Checked;
			// Every call clears the highlight type, so callers must set the index again
			// afterwards.
			this.cboHighLightType.SelectedIndex = -1;
		}

		/// <summary>
		/// "Other" disables all three editor choices; any string it does not recognise changes
		/// nothing.
		/// </summary>
		private void SetEditorVisualization(string dataType)
		{
			// In the DateTime and Number cases the other editor is disabled and None stays
			// enabled; these cases set Checked on the radios as well as Enabled.
			switch(dataType)
			{
				case "DateTime":
					this.rdoEditorDateTime.Enabled = this.rdoEditorDateTime.Checked = true;
					this.rdoEditorNumber.Enabled = this.rdoEditorNumber.Checked = false;
					this.rdoEditorNone.Enabled = this.rdoEditorNone.Checked = true;
					return;
				case "Number":
					this.rdoEditorDateTime.Enabled = this.rdoEditorDateTime.Checked = false;
					this.rdoEditorNumber.Enabled = this.rdoEditorNumber.Checked = true;
					this.rdoEditorNone.Enabled = this.rdoEditorNone.Checked = true;
					return;
				case "Other":
					this.rdoEditorDateTime.Enabled = this.rdoEditorDateTime.Checked = false;
					this.rdoEditorNumber.Enabled = this.rdoEditorNumber.Checked = false;
					this.rdoEditorNone.Enabled = this.rdoEditorNone.Checked = false;
					return;
			}
		}

		/// <summary>
		/// Sets only the Enabled state of the three expression boxes and leaves their text and the
		/// radios unchanged.
		/// </summary>
		private void SetExpressionVisualization(bool displayFormatEnabled,
			bool editFormatEnabled)
		{
			this.txtDisplayFormatExpression.Enabled = displayFormatEnabled;
			this.txtEditFormatExpression.Enabled = this.txtEditMaskExpression.Enabled = editFormatEnabled;
		}

		/// <summary>
		/// Display format takes precedence over edit format; "Other" is returned when neither has a
		/// type chosen.
		/// </summary>
		private string GetCurrentEditorType()
		{
			string dataType = "Other";

			// Only the first enabled format is consulted: with display on but no display radio
			// checked, the result is "Other" even when edit has DateTime checked, because the edit
			// branch is an else-if.
			if(this.chkDisplayIsEnabled.Checked)
			{
				if(this.rdoDisplayTypeDateTime.Checked)
				{
					dataType = "DateTime";
				}
				else if(this.rdoDisplayTypeNumber.Checked)
				{
					dataType = "Number";
				}
			}
			else if(this.chkEditIsEnabled.Checked)
			{
				if(this.rdoEditTypeDateTime.Checked)
				{
					dataType = "DateTime";
				}
				else if(
					this.rdoEditTypeDynamicNumber.Checked ||
					this.rdoEditTypeNumber.Checked)
				{
					dataType = "Number";
				}
			}

			return dataType;
		}

		

		/// <summary>
		/// When the Mode tab has been visited, its widgets are read back into the clone first;
		/// otherwise only the clone's own values are checked. The checks throw
		/// NorroRaControlException, which the OK and Apply handlers show as a message.
		/// </summary>
		private void UpdateControl()
		{
			// On the widget path none of the emptiness checks below run, so CheckConstrains is the
			// only check before the copy.
			if(this.isFillModeTab)
			{
				this.GetDisplayFormatData();
				this.GetEditFormatData();
				this.GetHighLightData();
				this.GetEditorData();
			}
			else
			{
				// Example: DisplayFormat enabled with Format "" throws here before EditFormat is
				// looked at, so the user sees one message at a time.
				if (this.ctrl.DisplayFormat.IsEnabled && string.IsNullOrEmpty(this.ctrl.DisplayFormat.Format)) 
				{
					throw new NorroRaControlException("Format property for DisplayFormat must be filled !");
				}
				if (this.ctrl.EditFormat.IsEnabled)
				{
					// DynamicNumber needs only a format, Other needs only a mask, and every other
					// type needs both.
					if (this.ctrl.EditFormat.Type == MaskType.DynamicNumber)
					{
						if (string.IsNullOrEmpty(this.ctrl.EditFormat.Format))
						{
							throw new NorroRaControlException("Format property for EditFormat must be filled !");
						}
					}
					else if (this.ctrl.EditFormat.Type == MaskType.Other)
					{
						if (string.IsNullOrEmpty(this.ctrl.EditFormat.MaskInfo.MaskExpression))
						{
							throw new NorroRaControlException("MaskExpression cannot be empty ...");
						}
					}
					else
					{
						if (string.IsNullOrEmpty(this.ctrl.EditFormat.Format))
						{
							throw new NorroRaControlException("Format property for EditFormat must be filled !");
						}
						if (string.IsNullOrEmpty(this.ctrl.EditFormat.MaskInfo.MaskExpression))
						{
							throw new NorroRaControlException("MaskExpression cannot be empty ...");
						}
					}
				}
			}
			// Values are copied into the original only after every check passes, so a failed check
			// leaves orgCtrl unchanged.
			this.ctrl.CheckConstrains();
			this.orgCtrl.CopyFrom(this.ctrl);
			// ID is copied separately after CopyFrom so the original keeps the clone's ID.
			this.orgCtrl.ID = this.ctrl.ID;
		}

		/// <summary>
		/// Commits and closes. A NorroRaException keeps the form open with a message, while any
		/// other exception disposes the clone and sets DialogResult to OK.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// object.Equals here compares the original with its clone; when it reports them equal,
			// OK does nothing.
			if(!object.Equals(this.orgCtrl,this.ctrl))
			{
				try
				{
					this.UpdateControl();
					// The clone is the working copy only; once its values are copied into orgCtrl
					// it is disposed.
					this.ctrl.Dispose();
					// DialogResult is set before Close, so a caller using ShowDialog reads OK as
					// the result.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
				catch(Exception ex)
				{
					if(ex is NorroRaException)
					{
						// DialogResult None keeps a ShowDialog form open so the user can correct
						// the value; the clone is not disposed on this path and stays editable.
						this.DialogResult = DialogResult.None;
						MessageBox.Show(this,ex.Message,"Error",MessageBoxButtons.OK);
					}
					else
					{
						if(this.ctrl!=null)
						{
							this.ctrl.Dispose();
						}
						this.DialogResult = DialogResult.OK;
					}
				}
			}
		}

		/// <summary>
		/// Commits without closing. The clone is kept, so further edits continue on it and a later
		/// OK or Apply copies it again; exceptions other than NorroRaException are caught with no
		/// message.
		/// </summary>
		private void btnApply_Click(object sender, EventArgs e)
		{
			if(!object.Equals(this.orgCtrl,this.ctrl))
			{
				try
				{
					this.UpdateControl();
				}
				catch(Exception ex)
				{
					if(ex is NorroRaException)
					{
						MessageBox.Show(this,ex.Message,"Error",MessageBoxButtons.OK);
					}
				}
			}
		}

		/// <summary>
		/// Each selection points the grid at the clone's sub-object for that node, so grid edits
		/// land on the clone immediately; any exception is shown as a message.
		/// </summary>
		private void nTreeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			try
			{
				TreeNode selNode = this.nTreeView1.SelectedNode;
				// Clearing first means a node whose text matches nothing leaves the grid empty
				// rather than showing the previous object.
				this.propertyGrid1.SelectedObject = null;
				// Only the root has no parent, and it shows the whole clone.
				if(selNode.Parent!=null)
				{
					// Children of the root node have the root as parent, whose text starts with
					// "WebInput - "; of those, only HighLight opens in the grid. Nodes are matched
					// by their text, so renaming a tree node breaks the match.
					if(selNode.Parent.Text.IndexOf("WebInput - ")<0)
					{
						// Grandchildren are matched first by their parent's text and then by their
						// own.
						switch(selNode.Parent.Text)
						{
							case "Client Side Events":
								switch(selNode.Text)
								{
									case "WebInput": this.propertyGrid1.SelectedObject = this.ctrl.ClientSideEvents; 
										break;
									case "Display Format": this.propertyGrid1.SelectedObject = this.ctrl.DisplayFormatClientSideEvents;
										break;
									case "Edit Format": this.propertyGrid1.SelectedObject = this.ctrl.EditFormatClientSideEvents; 
										break;
									case "Calculator Editor": this.propertyGrid1.SelectedObject = this.ctrl.CalculatorEditorClientSideEvents;
										break;
									case "DateTime Editor": this.propertyGrid1.SelectedObject = this.ctrl.DateTimeEditorClientSideEvents;
										break;
								}
								break;

							case "Editors":
								switch(selNode.Text)
								{
									case "Calculator": this.propertyGrid1.SelectedObject = this.ctrl.CalculatorEditor;
										break;
									case "DateTime": this.propertyGrid1.SelectedObject = this.ctrl.DateTimeEditor;
										break;
								}
								break;

							case "Format":
								switch(selNode.Text)
								{
									case "Display": this.propertyGrid1.SelectedObject = this.ctrl.DisplayFormat;
										break;
									case "Edit": this.propertyGrid1.SelectedObject = this.ctrl.EditFormat;
										break;
								}
								break;

							case "Settings":
								switch(selNode.Text)
								{
									// "Images" and "Text" are handled, but the tree in
									// InitializeComponent adds only "Styles" under Settings.
									case "Images": this.propertyGrid1.SelectedObject = this.ctrl.ImageSettings;
										break;
									case "Text": this.propertyGrid1.SelectedObject = this.ctrl.TextSettings;
										break;
									case "Styles": this.propertyGrid1.SelectedObject = this.ctrl.StyleSettings;
										break;
								}
								break;
						}
					}
					else if(selNode.Text == "HighLight")
					{
						this.propertyGrid1.SelectedObject = this.ctrl.HighLight;
					}
				}
				else
				{
					this.propertyGrid1.SelectedObject = this.ctrl;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"WebInput Designer Error");
			}
		}

		/// <summary>
		/// Sets the window size, opens the Properties tab and selects the tree's root, which
		/// through AfterSelect shows the whole clone in the grid.
		/// </summary>
		private void WebInputDesigner_Load(object sender, EventArgs e)
		{
			// NUIManager is called through its class name, so these frame and palette settings are
			// static members and not properties of this form.
			NUIManager.SetPredefinedFrame(PredefinedFrame.VS70);
			NUIManager.Palette.Scheme = ColorScheme.VisualStudio2005;

			// 775 by 533 is the outer size, larger than the 751 by 510 client size set in
			// InitializeComponent.
			this.Size = new Size(775,533);
			this.nTabControl1.SelectedIndex = 0;
			this.nTabControl1.Select();
			this.nTabPage2.Select();
			this.nTabPage2.Show();
			this.nTreeView1.Nodes[0].Expand();
			this.nTreeView1.SelectedNode = this.nTreeView1.Nodes[0];
			this.nTreeView1.Focus();
		}

		/// <summary>
		/// Click is handled after the check box has toggled, so the visualization sees the new
		/// state.
		/// </summary>
		private void chkDisplayIsEnabled_Click(object sender, EventArgs e)
		{
			this.SetDisplayFormatVisualization();
			// Any manual change resets the pattern combo to "[Custom]", so it no longer names the
			// active pattern.
			this.cboPredefinedFormat.SelectedIndex = 0;
		}

		/// <summary>
		/// Choosing a display type also turns display on, mirrors the type onto edit when edit is
		/// on, and limits the editors to DateTime and None.
		/// </summary>
		private void rdoDisplayTypeDateTime_Click(object sender, EventArgs e)
		{
			if(this.rdoDisplayTypeDateTime.Checked)
			{
				this.chkDisplayIsEnabled.Checked = true;
				if(this.chkEditIsEnabled.Checked)
				{
					this.rdoEditTypeDateTime.Checked = true;
				}
				this.SetEditorVisualization("DateTime");
			}
			this.cboPredefinedFormat.SelectedIndex = 0;
		}

		/// <summary>
		/// Mirror of the DateTime handler: edit, if on, is set to Number, and the editors are
		/// limited to Number and None.
		/// </summary>
		private void rdoDisplayTypeNumber_Click(object sender, EventArgs e)
		{
			if(this.rdoDisplayTypeNumber.Checked)
			{
				this.chkDisplayIsEnabled.Checked = true;
				if(this.chkEditIsEnabled.Checked)
				{
					this.rdoEditTypeNumber.Checked = true;
				}
				this.SetEditorVisualization("Number");
			}
			this.cboPredefinedFormat.SelectedIndex = 0;
		}

		/// <summary>
		/// Turning edit off also unlocks the display check box, which edit type Other may have
		/// disabled.
		/// </summary>
		private void chkEditIsEnabled_Click(object sender, EventArgs e)
		{
			this.SetEditFormatVisualization();
			if(!this.chkEditIsEnabled.Checked)
			{
				this.chkDisplayIsEnabled.Enabled = true;
			}
			this.cboPredefinedFormat.SelectedIndex = 0;
		}

		/// <summary>
		/// Choosing an edit type forces edit on. If display is on, its type is mirrored to
		/// DateTime; if display is off, its check box is unlocked and its widgets refreshed, which
		/// keeps the display radios disabled since the box is still unchecked.
		/// </summary>
		private void rdoEditTypeDateTime_Click(object sender, EventArgs e)
		{
			if(this.rdoEditTypeDateTime.Checked)
			{
				this.chkEditIsEnabled.Checked = true;
				if(this.chkDisplayIsEnabled.Checked)
				{
					this.rdoDisplayTypeDateTime.Checked = true;
				}
				else
				{
					this.chkDisplayIsEnabled.Enabled = true;
					this.SetDisplayFormatVisualization();
				}
				this.SetEditorVisualization("DateTime");
			}
			this.cboPredefinedFormat.SelectedIndex = 0;
		}

		private void rdoEditTypeNumber_Click(object sender, EventArgs e)
		{
			if(this.rdoEditTypeNumber.Checked)
			{
				this.chkEditIsEnabled.Checked = true;
				if(this.chkDisplayIsEnabled.Checked)
				{
					this.rdoDisplayTypeNumber.Checked = true;
				}
				else
				{
					this.chkDisplayIsEnabled.Enabled = true;
					this.SetDisplayFormatVisualization();
				}
				this.SetEditorVisualization("Number");
			}
			this.cboPredefinedFormat.SelectedIndex = 0;
		}

		/// <summary>
		/// Dynamic Number maps to the Number display type and the Number editor, like the plain
		/// Number handler.
		/// </summary>
		private void rdoEditTypeDynamicNumber_Click(object sender, EventArgs e)
		{
			if(this.rdoEditTypeDynamicNumber.Checked)
			{
				this.chkEditIsEnabled.Checked = true;
				if(this.chkDisplayIsEnabled.Checked)
				{
					this.rdoDisplayTypeNumber.Checked = true;
				}
				else
				{
					this.chkDisplayIsEnabled.Enabled = true;
					this.SetDisplayFormatVisualization();
				}
				this.SetEditorVisualization("Number");
			}
			this.cboPredefinedFormat.SelectedIndex = 0;
		}

		private void rdoEditTypeOther_Click(object sender, EventArgs e)
		{
			if(this.rdoEditTypeOther.Checked)
			{
				this.chkEditIsEnabled.Checked = true;
				// Type Other turns display format off and locks it.
				this.chkDisplayIsEnabled.Enabled = this.chkDisplayIsEnabled.Checked = false;
				this.SetDisplayFormatVisualization();
				this.SetEditorVisualization("Other");
			}
			this.cboPredefinedFormat.SelectedIndex = 0;
		}

		private void chkIsHighLightEnabled_Click(object sender, EventArgs e)
		{
			this.SetHighLightVisualization();
		}

		private void cboPredefinedFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if(this.cboPredefinedFormat.SelectedIndex>0)
				{
					// Raised while a pattern is applied so that
					// cboHighLightType_SelectedIndexChanged does not reset the combo back to
					// "[Custom]" as the highlight type is set below; it is cleared at the end, but
					// an exception in between leaves it set.
					this.isPredefinedSelectedIndexChanged = true;
					// Apply is enabled on every pattern load; nothing in this class disables it.
					this.btnApply.Enabled = true;
					// Index 0 of the combo maps to expressions[0] "[Custom]"; the list is built in
					// the same order as the combo items, so both must stay aligned or a selection
					// loads the wrong pattern. Index 0 and -1 are skipped by the > 0 test above,
					// so choosing "[Custom]" leaves the current fields untouched.
					this.pExpression = (PredefinedExpression)this.expressions[this.cboPredefinedFormat.SelectedIndex];
					// A pattern enables a format only when its expression is non-empty, so
					// "Currency (DisplayFormat)" turns on DisplayFormat alone and "Phone Number"
					// turns on EditFormat alone.
					this.chkDisplayIsEnabled.Checked = (pExpression.displayFormatExpression!=null && pExpression.displayFormatExpression!="");
					this.chkEditIsEnabled.Checked = (pExpression.editFormatExpression!=null && pExpression.editFormatExpression!="");
					// These run before the radio buttons and text boxes are set, because they
					// clear the text and disable fields for a turned-off format; the Enabled tests
					// further down then decide which expressions are copied in.
					this.SetDisplayFormatVisualization();
					this.SetEditFormatVisualization();
					if(this.chkDisplayIsEnabled.Checked)
					{
						if(this.pExpression.formatType == FormatType.DateTime)
						{
							this.rdoDisplayTypeDateTime.Checked = true;
						}
						else
						{
							this.rdoDisplayTypeNumber.Checked = true;
						}
						// With a display format on, the highlight type is cleared; if edit format
						// is also on, the switch below sets it again.
						this.cboHighLightType.SelectedIndex = -1;
					}
					// Highlight is set only when edit is on, since with edit off
					// SetEditFormatVisualization has already unchecked highlighting.
					if(this.chkEditIsEnabled.Checked)
					{
						switch(this.pExpression.maskType)
						{
							case MaskType.DateTime:
								this.rdoEditTypeDateTime.Checked = true;
								break;
							case MaskType.Number:
								this.rdoEditTypeNumber.Checked = true;
								break;
							case MaskType.Other:
								this.rdoEditTypeOther.Checked = true;
								break;
							case MaskType.DynamicNumber:
								this.rdoEditTypeDynamicNumber.Checked = true;
								break;
						}
						// Uses the same 0, 1, 2 mapping as SetHighLightData; a value outside the
						// three cases leaves the index at -1 from the earlier clearing.
						switch(this.pExpression.highLightType)
						{
							case HighLightType.None:
								this.cboHighLightType.SelectedIndex = 0;
								break;
							case HighLightType.Date:
								this.cboHighLightType.SelectedIndex = 1;
								break;
							case HighLightType.Number:
								this.cboHighLightType.SelectedIndex = 2;
								break;
						}
					}
					// Editor choice is derived from the just-set radio buttons, so this must
					// follow the type assignments above.
					this.SetEditorVisualization(this.GetCurrentEditorType());
					// A text box disabled by the visualization steps keeps the empty text those
					// steps set, so a format left off gets no expression.
					if(this.txtDisplayFormatExpression.Enabled)
					{
						this.txtDisplayFormatExpression.Text = this.pExpression.displayFormatExpression;
					}
					if(this.txtEditMaskExpression.Enabled)
					{
						this.txtEditMaskExpression.Text = this.pExpression.editMaskExpression;
					}
					if(this.txtEditFormatExpression.Enabled)
					{
						this.txtEditFormatExpression.Text = this.pExpression.editFormatExpression;
					}
					if(this.pExpression.desc == null)
					{
						this.lblModeDesc.Text = "No description.";
					}
					else
					{
						this.lblModeDesc.Text = this.pExpression.desc;
					}
					// Cleared at the end, so later user changes to the highlight combo reset the
					// pattern combo to "[Custom]" again.
					this.isPredefinedSelectedIndexChanged = false;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"WebInput Designer Error");
			}
		}

		/// <summary>
		/// Only the first two tabs are handled; selecting the Layout Manager tab does nothing here.
		/// </summary>
		private void nTabControl1_SelectedTabChanged(object sender, EventArgs e)
		{
			try
			{
				switch(this.nTabControl1.SelectedIndex)
				{
					// Leaving the tree unselected lets AfterSelect fire when the user picks the
					// root again.
					case 0: 
						this.nTreeView1.SelectedNode = null;
						this.propertyGrid1.SelectedObject = null;
						this.nTreeView1.Select();
						break;
					case 1: 
						// The Mode tab is refilled from the clone each time it is shown, which
						// overwrites any unapplied widget state.
						this.FillModeTab();
						break;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"WebInput Designer Error");
			}
		}

		/// <summary>
		/// Editor radios count as manual changes too, and like the format handlers they only reset
		/// the pattern combo; the clone is updated later by GetEditorData.
		/// </summary>
		private void rdoEditorDateTime_Click(object sender, EventArgs e)
		{
			this.cboPredefinedFormat.SelectedIndex = 0;
		}

		private void rdoEditorNumber_Click(object sender, EventArgs e)
		{
			this.cboPredefinedFormat.SelectedIndex = 0;
		}

		private void rdoEditorNone_Click(object sender, EventArgs e)
		{
			this.cboPredefinedFormat.SelectedIndex = 0;
		}

		private void cboHighLightType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(!this.isPredefinedSelectedIndexChanged)
			{
				this.cboPredefinedFormat.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Closes without calling UpdateControl, so orgCtrl keeps whatever the last Apply, if any,
		/// wrote into it; btnCancel's DialogResult is Cancel.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion Private Methods

		#region Windows Form Designer generated code

		/// 
		/// Clean up any resources being used.
		/// 
		protected override void Dispose( bool disposing )
		{
			// Disposes the components container, which owns imageList1, and then lets the base
			// class dispose the form and its controls.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// 
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// 
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("WebInput");
			System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Display Format");
			System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Edit Format");
			System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Calculator Editor");
			System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("DateTime Editor");
			System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Client Side Events", new System.Windows.Forms.TreeNode[] {
																																					   treeNode1,
																																					   treeNode2,
																																					   treeNode3,
																																					   treeNode4,
																																					   treeNode5});
			System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Calculator");
			System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("DateTime");
			System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Editors", new System.Windows.Forms.TreeNode[] {
																																		 treeNode7,
																																		 treeNode8});
			System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Display");
			System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Edit");
			System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Format", new System.Windows.Forms.TreeNode[] {
																																	  treeNode10,
																																	  treeNode11});
			System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Styles");
			System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Settings", new System.Windows.Forms.TreeNode[] {
																																		 treeNode13});
			System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("HighLight");
			System.Windows.Forms.TreeNode treeNode16 = new System.Windows.Forms.TreeNode("WebInput - ", new System.Windows.Forms.TreeNode[] {
																																			treeNode6,
																																			treeNode9,
																																			treeNode12,
																																			treeNode14,
																																			treeNode15});
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebInputDesigner));
			this.nTabControl1 = new Nevron.UI.WinForm.Controls.NTabControl();
			this.nTabPage1 = new Nevron.UI.WinForm.Controls.NTabPage();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.nSplitter1 = new Nevron.UI.WinForm.Controls.NSplitter();
			this.nTreeView1 = new Nevron.UI.WinForm.Controls.NTreeView();
			this.nTabPage2 = new Nevron.UI.WinForm.Controls.NTabPage();
			this.nGroupBoxEx3 = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
			this.nDecorator5 = new Nevron.UI.WinForm.Controls.NDecorator();
			this.lblModeDesc = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.txtEditMaskExpression = new Nevron.UI.WinForm.Controls.NTextBox();
			this.txtEditFormatExpression = new Nevron.UI.WinForm.Controls.NTextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtDisplayFormatExpression = new Nevron.UI.WinForm.Controls.NTextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.cboPredefinedFormat = new Nevron.UI.WinForm.Controls.NComboBox();
			this.nGroupBoxEx4 = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
			this.rdoEditorDateTime = new Nevron.UI.WinForm.Controls.NRadioButton();
			this.rdoEditorNumber = new Nevron.UI.WinForm.Controls.NRadioButton();
			this.rdoEditorNone = new Nevron.UI.WinForm.Controls.NRadioButton();
			this.nGroupBoxEx1 = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
			this.chkIsHighLightEnabled = new Nevron.UI.WinForm.Controls.NCheckBox();
			this.label11 = new System.Windows.Forms.Label();
			this.cboHighLightType = new Nevron.UI.WinForm.Controls.NComboBox();
			this.nGroupBoxEx2 = new Nevron.UI.WinForm.Controls.NGroupBoxEx();
			this.nGroupBox2 = new Nevron.UI.WinForm.Controls.NGroupBox();
			this.rdoEditTypeOther = new Nevron.UI.WinForm.Controls.NRadioButton();
			this.rdoEditTypeDynamicNumber = new Nevron.UI.WinForm.Controls.NRadioButton();
			this.rdoEditTypeNumber = new Nevron.UI.WinForm.Controls.NRadioButton();
			this.rdoEditTypeDateTime = new Nevron.UI.WinForm.Controls.NRadioButton();
			this.label10 = new System.Windows.Forms.Label();
			this.chkEditIsEnabled = new Nevron.UI.WinForm.Controls.NCheckBox();
			this.nGroupBox1 = new Nevron.UI.WinForm.Controls.NGroupBox();
			this.rdoDisplayTypeNumber = new Nevron.UI.WinForm.Controls.NRadioButton();
			this.rdoDisplayTypeDateTime = new Nevron.UI.WinForm.Controls.NRadioButton();
			this.label9 = new System.Windows.Forms.Label();
			this.chkDisplayIsEnabled = new Nevron.UI.WinForm.Controls.NCheckBox();
			this.nTabPage3 = new Nevron.UI.WinForm.Controls.NTabPage();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.btnApply = new Nevron.UI.WinForm.Controls.NButton();
			this.btnCancel = new Nevron.UI.WinForm.Controls.NButton();
			this.btnOK = new Nevron.UI.WinForm.Controls.NButton();
			this.lblStatus = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.nTabControl1.SuspendLayout();
			this.nTabPage1.SuspendLayout();
			this.nTabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nGroupBoxEx3)).BeginInit();
			this.nGroupBoxEx3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nDecorator5)).BeginInit();
			this.nDecorator5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nGroupBoxEx4)).BeginInit();
			this.nGroupBoxEx4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nGroupBoxEx1)).BeginInit();
			this.nGroupBoxEx1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nGroupBoxEx2)).BeginInit();
			this.nGroupBoxEx2.SuspendLayout();
			this.nGroupBox2.SuspendLayout();
			this.nGroupBox1.SuspendLayout();
			this.panel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// nTabControl1
			// 
			this.nTabControl1.Controls.Add(this.nTabPage1);
			this.nTabControl1.Controls.Add(this.nTabPage2);
			this.nTabControl1.Controls.Add(this.nTabPage3);
			this.nTabControl1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nTabControl1.ImageList = this.imageList1;
			this.nTabControl1.Location = new System.Drawing.Point(11, 76);
			this.nTabControl1.Name = "nTabControl1";
			this.nTabControl1.Padding = new System.Windows.Forms.Padding(5, 30, 5, 5);
			this.nTabControl1.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.nTabControl1.Selectable = true;
			this.nTabControl1.SelectedIndex = 0;
			this.nTabControl1.Size = new System.Drawing.Size(747, 367);
			this.nTabControl1.TabIndex = 0;
			this.nTabControl1.SelectedTabChanged += new System.EventHandler(this.nTabControl1_SelectedTabChanged);
			// 
			// nTabPage1
			// 
			this.nTabPage1.Controls.Add(this.propertyGrid1);
			this.nTabPage1.Controls.Add(this.nSplitter1);
			this.nTabPage1.Controls.Add(this.nTreeView1);
			this.nTabPage1.ImageIndex = 0;
			this.nTabPage1.Name = "nTabPage1";
			this.nTabPage1.TabIndex = 1;
			this.nTabPage1.Text = "&Properties";
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.propertyGrid1.HelpBackColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(243)), ((System.Byte)(243)));
			this.propertyGrid1.HelpForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(21)), ((System.Byte)(110)));
			this.propertyGrid1.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(243)), ((System.Byte)(243)));
			this.propertyGrid1.Location = new System.Drawing.Point(243, 0);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(494, 332);
			this.propertyGrid1.TabIndex = 4;
			this.propertyGrid1.ViewBackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.propertyGrid1.ViewForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(0)));
			// 
			// nSplitter1
			// 
			this.nSplitter1.Location = new System.Drawing.Point(233, 0);
			this.nSplitter1.MinimumSize = new System.Drawing.Size(5, 34);
			this.nSplitter1.Name = "nSplitter1";
			this.nSplitter1.Size = new System.Drawing.Size(10, 332);
			this.nSplitter1.TabIndex = 3;
			this.nSplitter1.TabStop = false;
			// 
			// nTreeView1
			// 
			this.nTreeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.nTreeView1.Dock = System.Windows.Forms.DockStyle.Left;
			this.nTreeView1.LineColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(127)), ((System.Byte)(127)));
			this.nTreeView1.Location = new System.Drawing.Point(0, 0);
			this.nTreeView1.Name = "nTreeView1";
			treeNode1.Name = "Node2";
			treeNode1.Text = "WebInput";
			treeNode2.Name = "Node3";
			treeNode2.Text = "Display Format";
			treeNode3.Name = "Node4";
			treeNode3.Text = "Edit Format";
			treeNode4.Name = "Node5";
			treeNode4.Text = "Calculator Editor";
			treeNode5.Name = "Node6";
			treeNode5.Text = "DateTime Editor";
			treeNode6.Name = "Node1";
			treeNode6.Text = "Client Side Events";
			treeNode7.Name = "Node8";
			treeNode7.Text = "Calculator";
			treeNode8.Name = "Node9";
			treeNode8.Text = "DateTime";
			treeNode9.Name = "Node7";
			treeNode9.Text = "Editors";
			treeNode10.Name = "Node11";
			treeNode10.Text = "Display";
			treeNode11.Name = "Node12";
			treeNode11.Text = "Edit";
			treeNode12.Name = "Node10";
			treeNode12.Text = "Format";
			treeNode13.Name = "Node14";
			treeNode13.Text = "Styles";
			treeNode14.Name = "Node13";
			treeNode14.Text = "Settings";
			treeNode15.Name = "Node15";
			treeNode15.Text = "HighLight";
			treeNode16.Name = "Node0";
			treeNode16.Text = "WebInput - ";
			this.nTreeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
																				   treeNode16});
			this.nTreeView1.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.nTreeView1.Size = new System.Drawing.Size(233, 332);
			this.nTreeView1.TabIndex = 0;
			this.nTreeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.nTreeView1_AfterSelect);
			// 
			// nTabPage2
			// 
			this.nTabPage2.Controls.Add(this.nGroupBoxEx3);
			this.nTabPage2.Controls.Add(this.nGroupBoxEx4);
			this.nTabPage2.Controls.Add(this.nGroupBoxEx1);
			this.nTabPage2.Controls.Add(this.nGroupBoxEx2);
			this.nTabPage2.ImageIndex = 1;
			this.nTabPage2.Name = "nTabPage2";
			this.nTabPage2.TabIndex = 2;
			this.nTabPage2.Text = "&Mode";
			// 
			// nGroupBoxEx3
			// 
			this.nGroupBoxEx3.BackColor = System.Drawing.Color.Transparent;
			this.nGroupBoxEx3.Controls.Add(this.nDecorator5);
			this.nGroupBoxEx3.Controls.Add(this.label7);
			this.nGroupBoxEx3.Controls.Add(this.label8);
			this.nGroupBoxEx3.Controls.Add(this.txtEditMaskExpression);
			this.nGroupBoxEx3.Controls.Add(this.txtEditFormatExpression);
			this.nGroupBoxEx3.Controls.Add(this.label6);
			this.nGroupBoxEx3.Controls.Add(this.txtDisplayFormatExpression);
			this.nGroupBoxEx3.Controls.Add(this.label5);
			this.nGroupBoxEx3.Controls.Add(this.cboPredefinedFormat);
			this.nGroupBoxEx3.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
			this.nGroupBoxEx3.HeaderFillInfo.Gradient2 = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.nGroupBoxEx3.HeaderFillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.Vertical;
			this.nGroupBoxEx3.HeaderItem.Size = new System.Drawing.Size(62, 22);
			this.nGroupBoxEx3.HeaderItem.Text = "Expression";
			this.nGroupBoxEx3.HeaderStrokeInfo.Rounding = 4;
			this.nGroupBoxEx3.Location = new System.Drawing.Point(2, 159);
			this.nGroupBoxEx3.Name = "nGroupBoxEx3";
			this.nGroupBoxEx3.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.nGroupBoxEx3.ShadowInfo.Color = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.nGroupBoxEx3.Size = new System.Drawing.Size(734, 171);
			this.nGroupBoxEx3.StrokeInfo.Rounding = 4;
			this.nGroupBoxEx3.TabIndex = 9;
			this.nGroupBoxEx3.Text = "nGroupBoxEx3";
			// 
			// nDecorator5
			// 
			this.nDecorator5.Controls.Add(this.lblModeDesc);
			this.nDecorator5.FillInfo.Gradient1 = System.Drawing.Color.White;
			this.nDecorator5.Location = new System.Drawing.Point(17, 131);
			this.nDecorator5.Name = "nDecorator5";
			this.nDecorator5.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.nDecorator5.Size = new System.Drawing.Size(692, 23);
			this.nDecorator5.StrokeInfo.Rounding = 4;
			this.nDecorator5.TabIndex = 14;
			this.nDecorator5.Text = "nDecorator5";
			// 
			// lblModeDesc
			// 
			this.lblModeDesc.BackColor = System.Drawing.Color.Transparent;
			this.lblModeDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblModeDesc.Location = new System.Drawing.Point(3, 3);
			this.lblModeDesc.Name = "lblModeDesc";
			this.lblModeDesc.Size = new System.Drawing.Size(686, 17);
			this.lblModeDesc.TabIndex = 0;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Location = new System.Drawing.Point(20, 80);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(128, 20);
			this.label7.TabIndex = 17;
			this.label7.Text = "Edit format expression :";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Location = new System.Drawing.Point(20, 105);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 20);
			this.label8.TabIndex = 18;
			this.label8.Text = "Edit mask expression :";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtEditMaskExpression
			// 
			this.txtEditMaskExpression.ErrorMessage = null;
			this.txtEditMaskExpression.Location = new System.Drawing.Point(167, 105);
			this.txtEditMaskExpression.Name = "txtEditMaskExpression";
			this.txtEditMaskExpression.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.txtEditMaskExpression.Size = new System.Drawing.Size(542, 20);
			this.txtEditMaskExpression.TabIndex = 13;
			this.txtEditMaskExpression.TabStop = false;
			// 
			// txtEditFormatExpression
			// 
			this.txtEditFormatExpression.ErrorMessage = null;
			this.txtEditFormatExpression.Location = new System.Drawing.Point(167, 80);
			this.txtEditFormatExpression.Name = "txtEditFormatExpression";
			this.txtEditFormatExpression.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.txtEditFormatExpression.Size = new System.Drawing.Size(542, 20);
			this.txtEditFormatExpression.TabIndex = 12;
			this.txtEditFormatExpression.TabStop = false;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Location = new System.Drawing.Point(20, 54);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(145, 20);
			this.label6.TabIndex = 16;
			this.label6.Text = "Display format expression :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDisplayFormatExpression
			// 
			this.txtDisplayFormatExpression.ErrorMessage = null;
			this.txtDisplayFormatExpression.Location = new System.Drawing.Point(167, 54);
			this.txtDisplayFormatExpression.Name = "txtDisplayFormatExpression";
			this.txtDisplayFormatExpression.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.txtDisplayFormatExpression.Size = new System.Drawing.Size(542, 20);
			this.txtDisplayFormatExpression.TabIndex = 11;
			this.txtDisplayFormatExpression.TabStop = false;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Location = new System.Drawing.Point(20, 28);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(127, 20);
			this.label5.TabIndex = 15;
			this.label5.Text = "Predefined expression :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboPredefinedFormat
			// 
			this.cboPredefinedFormat.Items.AddRange(new object[] {
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items1"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items2"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items3"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items4"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items5"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items6"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items7"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items8"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items9"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items10"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items11"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items12"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items13"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items14"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items15"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items16"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items17"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items18"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items19"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items20"))),
																	 ((object)(resources.GetObject("cboPredefinedFormat.Items21")))});
			this.cboPredefinedFormat.Location = new System.Drawing.Point(167, 26);
			this.cboPredefinedFormat.Name = "cboPredefinedFormat";
			this.cboPredefinedFormat.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.cboPredefinedFormat.Size = new System.Drawing.Size(542, 22);
			this.cboPredefinedFormat.TabIndex = 10;
			this.cboPredefinedFormat.Text = "nComboBox1";
			this.cboPredefinedFormat.SelectedIndexChanged += new System.EventHandler(this.cboPredefinedFormat_SelectedIndexChanged);
			// 
			// nGroupBoxEx4
			// 
			this.nGroupBoxEx4.BackColor = System.Drawing.Color.Transparent;
			this.nGroupBoxEx4.Controls.Add(this.rdoEditorDateTime);
			this.nGroupBoxEx4.Controls.Add(this.rdoEditorNumber);
			this.nGroupBoxEx4.Controls.Add(this.rdoEditorNone);
			this.nGroupBoxEx4.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
			this.nGroupBoxEx4.HeaderFillInfo.Gradient2 = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.nGroupBoxEx4.HeaderFillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.Vertical;
			this.nGroupBoxEx4.HeaderItem.Size = new System.Drawing.Size(38, 22);
			this.nGroupBoxEx4.HeaderItem.Text = "Editor";
			this.nGroupBoxEx4.HeaderStrokeInfo.Rounding = 4;
			this.nGroupBoxEx4.Location = new System.Drawing.Point(569, 0);
			this.nGroupBoxEx4.Name = "nGroupBoxEx4";
			this.nGroupBoxEx4.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.nGroupBoxEx4.ShadowInfo.Color = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.nGroupBoxEx4.Size = new System.Drawing.Size(167, 155);
			this.nGroupBoxEx4.StrokeInfo.Rounding = 4;
			this.nGroupBoxEx4.TabIndex = 8;
			this.nGroupBoxEx4.Text = "nGroupBoxEx4";
			// 
			// rdoEditorDateTime
			// 
			this.rdoEditorDateTime.AutoSize = true;
			this.rdoEditorDateTime.Location = new System.Drawing.Point(28, 43);
			this.rdoEditorDateTime.Name = "rdoEditorDateTime";
			this.rdoEditorDateTime.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.rdoEditorDateTime.Size = new System.Drawing.Size(72, 17);
			this.rdoEditorDateTime.TabIndex = 7;
			this.rdoEditorDateTime.TabStop = true;
			this.rdoEditorDateTime.Text = "DateTime";
			this.rdoEditorDateTime.Click += new System.EventHandler(this.rdoEditorDateTime_Click);
			// 
			// rdoEditorNumber
			// 
			this.rdoEditorNumber.AutoSize = true;
			this.rdoEditorNumber.Location = new System.Drawing.Point(28, 67);
			this.rdoEditorNumber.Name = "rdoEditorNumber";
			this.rdoEditorNumber.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.rdoEditorNumber.Size = new System.Drawing.Size(66, 17);
			this.rdoEditorNumber.TabIndex = 8;
			this.rdoEditorNumber.Text = "Number";
			this.rdoEditorNumber.Click += new System.EventHandler(this.rdoEditorNumber_Click);
			// 
			// rdoEditorNone
			// 
			this.rdoEditorNone.AutoSize = true;
			this.rdoEditorNone.Location = new System.Drawing.Point(28, 93);
			this.rdoEditorNone.Name = "rdoEditorNone";
			this.rdoEditorNone.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.rdoEditorNone.Size = new System.Drawing.Size(53, 17);
			this.rdoEditorNone.TabIndex = 9;
			this.rdoEditorNone.Text = "None";
			this.rdoEditorNone.Click += new System.EventHandler(this.rdoEditorNone_Click);
			// 
			// nGroupBoxEx1
			// 
			this.nGroupBoxEx1.BackColor = System.Drawing.Color.Transparent;
			this.nGroupBoxEx1.Controls.Add(this.chkIsHighLightEnabled);
			this.nGroupBoxEx1.Controls.Add(this.label11);
			this.nGroupBoxEx1.Controls.Add(this.cboHighLightType);
			this.nGroupBoxEx1.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
			this.nGroupBoxEx1.HeaderFillInfo.Gradient2 = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.nGroupBoxEx1.HeaderFillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.Vertical;
			this.nGroupBoxEx1.HeaderItem.Size = new System.Drawing.Size(56, 22);
			this.nGroupBoxEx1.HeaderItem.Text = "HighLight";
			this.nGroupBoxEx1.HeaderStrokeInfo.Rounding = 4;
			this.nGroupBoxEx1.Location = new System.Drawing.Point(396, 0);
			this.nGroupBoxEx1.Name = "nGroupBoxEx1";
			this.nGroupBoxEx1.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.nGroupBoxEx1.ShadowInfo.Color = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.nGroupBoxEx1.Size = new System.Drawing.Size(167, 155);
			this.nGroupBoxEx1.StrokeInfo.Rounding = 4;
			this.nGroupBoxEx1.TabIndex = 7;
			this.nGroupBoxEx1.Text = "nGroupBoxEx1";
			// 
			// chkIsHighLightEnabled
			// 
			this.chkIsHighLightEnabled.AutoSize = true;
			this.chkIsHighLightEnabled.Location = new System.Drawing.Point(28, 42);
			this.chkIsHighLightEnabled.Name = "chkIsHighLightEnabled";
			this.chkIsHighLightEnabled.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.chkIsHighLightEnabled.Size = new System.Drawing.Size(68, 17);
			this.chkIsHighLightEnabled.TabIndex = 4;
			this.chkIsHighLightEnabled.Text = "Enabled";
			this.chkIsHighLightEnabled.Click += new System.EventHandler(this.chkIsHighLightEnabled_Click);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Location = new System.Drawing.Point(31, 66);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(36, 13);
			this.label11.TabIndex = 6;
			this.label11.Text = "Type :";
			// 
			// cboHighLightType
			// 
			this.cboHighLightType.Items.AddRange(new object[] {
																  ((object)(resources.GetObject("cboHighLightType.Items"))),
																  ((object)(resources.GetObject("cboHighLightType.Items1"))),
																  ((object)(resources.GetObject("cboHighLightType.Items2")))});
			this.cboHighLightType.Location = new System.Drawing.Point(28, 82);
			this.cboHighLightType.Name = "cboHighLightType";
			this.cboHighLightType.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.cboHighLightType.Size = new System.Drawing.Size(111, 22);
			this.cboHighLightType.TabIndex = 5;
			this.cboHighLightType.TabStop = false;
			this.cboHighLightType.Text = "nComboBox2";
			this.cboHighLightType.SelectedIndexChanged += new System.EventHandler(this.cboHighLightType_SelectedIndexChanged);
			// 
			// nGroupBoxEx2
			// 
			this.nGroupBoxEx2.BackColor = System.Drawing.Color.Transparent;
			this.nGroupBoxEx2.Controls.Add(this.nGroupBox2);
			this.nGroupBoxEx2.Controls.Add(this.nGroupBox1);
			this.nGroupBoxEx2.FillInfo.Gradient2 = System.Drawing.Color.AliceBlue;
			this.nGroupBoxEx2.HeaderFillInfo.Gradient2 = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.nGroupBoxEx2.HeaderFillInfo.GradientStyle = Nevron.UI.WinForm.Controls.GradientStyle.Vertical;
			this.nGroupBoxEx2.HeaderItem.Size = new System.Drawing.Size(60, 22);
			this.nGroupBoxEx2.HeaderItem.Text = "Formatting";
			this.nGroupBoxEx2.HeaderStrokeInfo.Rounding = 4;
			this.nGroupBoxEx2.Location = new System.Drawing.Point(3, 0);
			this.nGroupBoxEx2.Name = "nGroupBoxEx2";
			this.nGroupBoxEx2.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.nGroupBoxEx2.ShadowInfo.Color = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.nGroupBoxEx2.Size = new System.Drawing.Size(387, 155);
			this.nGroupBoxEx2.StrokeInfo.Rounding = 4;
			this.nGroupBoxEx2.TabIndex = 5;
			// 
			// nGroupBox2
			// 
			this.nGroupBox2.BackColor = System.Drawing.Color.Transparent;
			this.nGroupBox2.Controls.Add(this.rdoEditTypeOther);
			this.nGroupBox2.Controls.Add(this.rdoEditTypeDynamicNumber);
			this.nGroupBox2.Controls.Add(this.rdoEditTypeNumber);
			this.nGroupBox2.Controls.Add(this.rdoEditTypeDateTime);
			this.nGroupBox2.Controls.Add(this.label10);
			this.nGroupBox2.Controls.Add(this.chkEditIsEnabled);
			this.nGroupBox2.ImageIndex = 0;
			this.nGroupBox2.Location = new System.Drawing.Point(147, 29);
			this.nGroupBox2.Name = "nGroupBox2";
			this.nGroupBox2.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.nGroupBox2.Size = new System.Drawing.Size(218, 114);
			this.nGroupBox2.TabIndex = 4;
			this.nGroupBox2.TabStop = false;
			this.nGroupBox2.Text = "Edit";
			// 
			// rdoEditTypeOther
			// 
			this.rdoEditTypeOther.AutoSize = true;
			this.rdoEditTypeOther.Location = new System.Drawing.Point(104, 87);
			this.rdoEditTypeOther.Name = "rdoEditTypeOther";
			this.rdoEditTypeOther.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.rdoEditTypeOther.Size = new System.Drawing.Size(55, 17);
			this.rdoEditTypeOther.TabIndex = 5;
			this.rdoEditTypeOther.Text = "Other";
			this.rdoEditTypeOther.Click += new System.EventHandler(this.rdoEditTypeOther_Click);
			// 
			// rdoEditTypeDynamicNumber
			// 
			this.rdoEditTypeDynamicNumber.AutoSize = true;
			this.rdoEditTypeDynamicNumber.Location = new System.Drawing.Point(104, 63);
			this.rdoEditTypeDynamicNumber.Name = "rdoEditTypeDynamicNumber";
			this.rdoEditTypeDynamicNumber.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.rdoEditTypeDynamicNumber.Size = new System.Drawing.Size(112, 17);
			this.rdoEditTypeDynamicNumber.TabIndex = 4;
			this.rdoEditTypeDynamicNumber.Text = "Dynamic Number";
			this.rdoEditTypeDynamicNumber.Click += new System.EventHandler(this.rdoEditTypeDynamicNumber_Click);
			// 
			// rdoEditTypeNumber
			// 
			this.rdoEditTypeNumber.AutoSize = true;
			this.rdoEditTypeNumber.Location = new System.Drawing.Point(19, 87);
			this.rdoEditTypeNumber.Name = "rdoEditTypeNumber";
			this.rdoEditTypeNumber.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.rdoEditTypeNumber.Size = new System.Drawing.Size(66, 17);
			this.rdoEditTypeNumber.TabIndex = 3;
			this.rdoEditTypeNumber.Text = "Number";
			this.rdoEditTypeNumber.Click += new System.EventHandler(this.rdoEditTypeNumber_Click);
			// 
			// rdoEditTypeDateTime
			// 
			this.rdoEditTypeDateTime.AutoSize = true;
			this.rdoEditTypeDateTime.Location = new System.Drawing.Point(19, 63);
			this.rdoEditTypeDateTime.Name = "rdoEditTypeDateTime";
			this.rdoEditTypeDateTime.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.rdoEditTypeDateTime.Size = new System.Drawing.Size(72, 17);
			this.rdoEditTypeDateTime.TabIndex = 2;
			this.rdoEditTypeDateTime.Text = "DateTime";
			this.rdoEditTypeDateTime.Click += new System.EventHandler(this.rdoEditTypeDateTime_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(7, 46);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(36, 13);
			this.label10.TabIndex = 1;
			this.label10.Text = "Type :";
			// 
			// chkEditIsEnabled
			// 
			this.chkEditIsEnabled.AutoSize = true;
			this.chkEditIsEnabled.Location = new System.Drawing.Point(7, 22);
			this.chkEditIsEnabled.Name = "chkEditIsEnabled";
			this.chkEditIsEnabled.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.chkEditIsEnabled.Size = new System.Drawing.Size(68, 17);
			this.chkEditIsEnabled.TabIndex = 0;
			this.chkEditIsEnabled.Text = "Enabled";
			this.chkEditIsEnabled.Click += new System.EventHandler(this.chkEditIsEnabled_Click);
			// 
			// nGroupBox1
			// 
			this.nGroupBox1.BackColor = System.Drawing.Color.Transparent;
			this.nGroupBox1.Controls.Add(this.rdoDisplayTypeNumber);
			this.nGroupBox1.Controls.Add(this.rdoDisplayTypeDateTime);
			this.nGroupBox1.Controls.Add(this.label9);
			this.nGroupBox1.Controls.Add(this.chkDisplayIsEnabled);
			this.nGroupBox1.ImageIndex = 0;
			this.nGroupBox1.Location = new System.Drawing.Point(15, 29);
			this.nGroupBox1.Name = "nGroupBox1";
			this.nGroupBox1.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.nGroupBox1.Size = new System.Drawing.Size(117, 114);
			this.nGroupBox1.TabIndex = 3;
			this.nGroupBox1.TabStop = false;
			this.nGroupBox1.Text = "Display";
			// 
			// rdoDisplayTypeNumber
			// 
			this.rdoDisplayTypeNumber.AutoSize = true;
			this.rdoDisplayTypeNumber.Location = new System.Drawing.Point(19, 87);
			this.rdoDisplayTypeNumber.Name = "rdoDisplayTypeNumber";
			this.rdoDisplayTypeNumber.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.rdoDisplayTypeNumber.Size = new System.Drawing.Size(66, 17);
			this.rdoDisplayTypeNumber.TabIndex = 3;
			this.rdoDisplayTypeNumber.Text = "Number";
			this.rdoDisplayTypeNumber.Click += new System.EventHandler(this.rdoDisplayTypeNumber_Click);
			// 
			// rdoDisplayTypeDateTime
			// 
			this.rdoDisplayTypeDateTime.AutoSize = true;
			this.rdoDisplayTypeDateTime.Location = new System.Drawing.Point(19, 63);
			this.rdoDisplayTypeDateTime.Name = "rdoDisplayTypeDateTime";
			this.rdoDisplayTypeDateTime.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.rdoDisplayTypeDateTime.Size = new System.Drawing.Size(72, 17);
			this.rdoDisplayTypeDateTime.TabIndex = 2;
			this.rdoDisplayTypeDateTime.Text = "DateTime";
			this.rdoDisplayTypeDateTime.Click += new System.EventHandler(this.rdoDisplayTypeDateTime_Click);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(7, 46);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(36, 13);
			this.label9.TabIndex = 1;
			this.label9.Text = "Type :";
			// 
			// chkDisplayIsEnabled
			// 
			this.chkDisplayIsEnabled.AutoSize = true;
			this.chkDisplayIsEnabled.Location = new System.Drawing.Point(7, 22);
			this.chkDisplayIsEnabled.Name = "chkDisplayIsEnabled";
			this.chkDisplayIsEnabled.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.chkDisplayIsEnabled.Size = new System.Drawing.Size(68, 17);
			this.chkDisplayIsEnabled.TabIndex = 0;
			this.chkDisplayIsEnabled.Text = "Enabled";
			this.chkDisplayIsEnabled.Click += new System.EventHandler(this.chkDisplayIsEnabled_Click);
			// 
			// nTabPage3
			// 
			this.nTabPage3.ImageIndex = 2;
			this.nTabPage3.Name = "nTabPage3";
			this.nTabPage3.TabIndex = 3;
			this.nTabPage3.Text = "&Layout Manager";
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "1.gif");
			this.imageList1.Images.SetKeyName(1, "2.gif");
			this.imageList1.Images.SetKeyName(2, "3.gif");
			// 
			// btnApply
			// 
			this.btnApply.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnApply.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnApply.Location = new System.Drawing.Point(679, 464);
			this.btnApply.Name = "btnApply";
			this.btnApply.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.btnApply.Size = new System.Drawing.Size(75, 23);
			this.btnApply.TabIndex = 1;
			this.btnApply.Text = "&Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnCancel.Location = new System.Drawing.Point(598, 464);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnOK.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnOK.Location = new System.Drawing.Point(517, 464);
			this.btnOK.Name = "btnOK";
			this.btnOK.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "&OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblStatus
			// 
			this.lblStatus.Location = new System.Drawing.Point(16, 460);
			this.lblStatus.Name = "lblStatus";
			this.lblStatus.Size = new System.Drawing.Size(443, 23);
			this.lblStatus.TabIndex = 4;
			this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.Transparent;
			this.panel5.BackgroundImage = NorroRa.WebUI.WebControls.WebInputDesigner.Properties.Resources.WebUI_Header;
			this.panel5.Controls.Add(this.pictureBox1);
			this.panel5.Controls.Add(this.label12);
			this.panel5.Controls.Add(this.label13);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(751, 65);
			this.panel5.TabIndex = 5;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = NorroRa.WebUI.WebControls.WebInputDesigner.Properties.Resources.ComponentDesigner;
			this.pictureBox1.Location = new System.Drawing.Point(9, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(48, 38);
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label12.ForeColor = System.Drawing.Color.Black;
			this.label12.Location = new System.Drawing.Point(58, 41);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(192, 13);
			this.label12.TabIndex = 3;
			this.label12.Text = "Component Type: WebInput.NET 3.0";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.Font = new System.Drawing.Font("Segoe UI", 15.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(56, 11);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(243, 30);
			this.label13.TabIndex = 2;
			this.label13.Text = "Component Designer 2.0";
			// 
			// WebInputDesigner
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(751, 510);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.lblStatus);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnApply);
			this.Controls.Add(this.nTabControl1);
			this.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(21)), ((System.Byte)(110)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "WebInputDesigner";
			this.Palette.Scheme = Nevron.UI.WinForm.Controls.ColorScheme.VisualStudio2005;
			this.Sizable = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "WebInput.NET Designer";
			this.Load += new System.EventHandler(this.WebInputDesigner_Load);
			this.nTabControl1.ResumeLayout(false);
			this.nTabPage1.ResumeLayout(false);
			this.nTabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nGroupBoxEx3)).EndInit();
			this.nGroupBoxEx3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nDecorator5)).EndInit();
			this.nDecorator5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nGroupBoxEx4)).EndInit();
			this.nGroupBoxEx4.ResumeLayout(false);
			this.nGroupBoxEx4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nGroupBoxEx1)).EndInit();
			this.nGroupBoxEx1.ResumeLayout(false);
			this.nGroupBoxEx1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nGroupBoxEx2)).EndInit();
			this.nGroupBoxEx2.ResumeLayout(false);
			this.nGroupBox2.ResumeLayout(false);
			this.nGroupBox2.PerformLayout();
			this.nGroupBox1.ResumeLayout(false);
			this.nGroupBox1.PerformLayout();
			this.panel5.ResumeLayout(false);
			this.panel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion Windows Form Designer generated code

		#endregion Methods
	}
}
