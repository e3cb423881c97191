using System;
using System.ComponentModel;
using System.Web.UI.WebControls;
using NorroRa.WebUI.WebInput;

namespace NorroRa.WebUI.WebControls
{
	/// <summary>
	/// Kind of value an edit format works with. Two API versions name the members differently:
	/// Numeric is DynamicNumber (a number format only) and Mask is Other (a mask only).
	/// </summary>
	public enum MaskType
	{
		None,
		DateTime,
		Number,
		DynamicNumber,
		Other,
		Numeric = DynamicNumber,
		Mask = Other
	}

	/// <summary>Kind of value a display format works with.</summary>
	public enum FormatType
	{
		DateTime,
		Number
	}

	/// <summary>How the text is highlighted while it is edited. Mask is Date's name in the other API version.</summary>
	public enum HighLightType
	{
		None,
		Date,
		Number,
		Mask = Date
	}

	public enum CharacterCasing
	{
		Normal,
		Upper,
		Lower
	}

	public enum InitialSelection
	{
		None,
		SelectAll,
		CaretAtStart,
		CaretAtEnd
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ErrorWindowInfo
	{
		public bool IsEnabled { get; set; }

		internal void CopyFrom(ErrorWindowInfo source)
		{
			IsEnabled = source.IsEnabled;
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class MaskInfo
	{
		public string MaskExpression { get; set; }

		internal void CopyFrom(MaskInfo source)
		{
			MaskExpression = source.MaskExpression;
		}
	}

	/// <summary>The format the value is shown with while the input does not have the focus.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class FormatValidatorInfo
	{
		private readonly ErrorWindowInfo errorWindowInfo = new ErrorWindowInfo();

		public FormatValidatorInfo()
		{
			Reset();
		}

		public bool IsEnabled { get; set; }
		public bool IsValidateOnChange { get; set; }
		public string Format { get; set; }
		public string ErrorMessage { get; set; }
		public string ErrorText { get; set; }
		public FormatType Type { get; set; }
		public ErrorWindowInfo ErrorWindowInfo { get { return errorWindowInfo; } }

		internal void Reset()
		{
			IsEnabled = IsValidateOnChange = false;
			Format = ErrorMessage = ErrorText = null;
			Type = FormatType.DateTime;
			errorWindowInfo.IsEnabled = false;
		}

		internal void CopyFrom(FormatValidatorInfo source)
		{
			IsEnabled = source.IsEnabled;
			IsValidateOnChange = source.IsValidateOnChange;
			Format = source.Format;
			ErrorMessage = source.ErrorMessage;
			ErrorText = source.ErrorText;
			Type = source.Type;
			errorWindowInfo.CopyFrom(source.errorWindowInfo);
		}
	}

	/// <summary>The format and mask the value is typed in with.</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class MaskValidatorInfo
	{
		private readonly ErrorWindowInfo errorWindowInfo = new ErrorWindowInfo();
		private readonly MaskInfo maskInfo = new MaskInfo();

		public MaskValidatorInfo()
		{
			Reset();
		}

		public bool IsEnabled { get; set; }
		public bool IsValidateOnChange { get; set; }
		public string Format { get; set; }
		public string ErrorMessage { get; set; }
		public string ErrorText { get; set; }
		public MaskType Type { get; set; }
		public bool IsValueSpinnable { get; set; }
		public bool SkipNavigateHoliday { get; set; }
		public int MinDropDownYear { get; set; }
		public int MaxDropDownYear { get; set; }
		public ErrorWindowInfo ErrorWindowInfo { get { return errorWindowInfo; } }
		public MaskInfo MaskInfo { get { return maskInfo; } }

		internal void Reset()
		{
			IsEnabled = IsValidateOnChange = IsValueSpinnable = SkipNavigateHoliday = false;
			Format = ErrorMessage = ErrorText = null;
			Type = MaskType.DateTime;
			MinDropDownYear = 1900;
			MaxDropDownYear = 2100;
			errorWindowInfo.IsEnabled = false;
			maskInfo.MaskExpression = null;
		}

		internal void CopyFrom(MaskValidatorInfo source)
		{
			IsEnabled = source.IsEnabled;
			IsValidateOnChange = source.IsValidateOnChange;
			Format = source.Format;
			ErrorMessage = source.ErrorMessage;
			ErrorText = source.ErrorText;
			Type = source.Type;
			IsValueSpinnable = source.IsValueSpinnable;
			SkipNavigateHoliday = source.SkipNavigateHoliday;
			MinDropDownYear = source.MinDropDownYear;
			MaxDropDownYear = source.MaxDropDownYear;
			errorWindowInfo.CopyFrom(source.errorWindowInfo);
			maskInfo.CopyFrom(source.maskInfo);
		}
	}

	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class HighLight
	{
		public bool IsEnabled { get; set; }
		public bool AutoTabWhenFilled { get; set; }
		public bool IsSelected { get; set; }
		public HighLightType Type { get; set; }

		internal void Reset()
		{
			IsEnabled = AutoTabWhenFilled = IsSelected = false;
			Type = HighLightType.None;
		}

		internal void CopyFrom(HighLight source)
		{
			IsEnabled = source.IsEnabled;
			AutoTabWhenFilled = source.AutoTabWhenFilled;
			IsSelected = source.IsSelected;
			Type = source.Type;
		}
	}

	/// <summary>
	/// Text box server control that formats, masks and validates what is typed in, with an optional
	/// calculator or date-time pop-up editor. The designer dialog and the wizard edit a clone of it
	/// and copy the clone back with CopyFrom once CheckConstrains passes.
	/// </summary>
	public class WebInput : TextBox, ICloneable
	{
		private readonly CalculatorEditor calculatorEditor = new CalculatorEditor();
		private readonly DateTimeEditor dateTimeEditor = new DateTimeEditor();
		private readonly FormatValidatorInfo displayFormat = new FormatValidatorInfo();
		private readonly MaskValidatorInfo editFormat = new MaskValidatorInfo();
		private readonly HighLight highLight = new HighLight();
		private readonly InputCultureInfo cultureInfo = new InputCultureInfo();
		private readonly ClientSideEvents clientSideEvents = new ClientSideEvents();
		private readonly ClientSideEvents displayFormatClientSideEvents = new ClientSideEvents();
		private readonly ClientSideEvents editFormatClientSideEvents = new ClientSideEvents();
		private readonly ClientSideEvents calculatorEditorClientSideEvents = new ClientSideEvents();
		private readonly ClientSideEvents dateTimeEditorClientSideEvents = new ClientSideEvents();
		private readonly ImageSettings imageSettings = new ImageSettings();
		private readonly TextSettings textSettings = new TextSettings();
		private readonly StyleSettings styleSettings = new StyleSettings();

		public WebInput()
		{
			Reset();
		}

		public bool EmptyAsNull { get; set; }
		public bool Nullable { get; set; }
		public bool NumericInput { get; set; }
		public CharacterCasing CharacterCasing { get; set; }
		public InitialSelection InitialSelection { get; set; }

		public CalculatorEditor CalculatorEditor { get { return calculatorEditor; } }
		public DateTimeEditor DateTimeEditor { get { return dateTimeEditor; } }
		public FormatValidatorInfo DisplayFormat { get { return displayFormat; } }
		public MaskValidatorInfo EditFormat { get { return editFormat; } }
		public HighLight HighLight { get { return highLight; } }
		public InputCultureInfo CultureInfo { get { return cultureInfo; } }

		public ClientSideEvents ClientSideEvents { get { return clientSideEvents; } }
		public ClientSideEvents DisplayFormatClientSideEvents { get { return displayFormatClientSideEvents; } }
		public ClientSideEvents EditFormatClientSideEvents { get { return editFormatClientSideEvents; } }
		public ClientSideEvents CalculatorEditorClientSideEvents { get { return calculatorEditorClientSideEvents; } }
		public ClientSideEvents DateTimeEditorClientSideEvents { get { return dateTimeEditorClientSideEvents; } }
		public ImageSettings ImageSettings { get { return imageSettings; } }
		public TextSettings TextSettings { get { return textSettings; } }
		public StyleSettings StyleSettings { get { return styleSettings; } }

		/// <summary>A new control with every setting of this one except ID.</summary>
		public object Clone()
		{
			WebInput clone = (WebInput)Activator.CreateInstance(GetType());
			clone.CopyFrom(this);
			return clone;
		}

		/// <summary>Takes every setting of source except ID.</summary>
		public void CopyFrom(WebInput source)
		{
			ReadOnly = source.ReadOnly;
			MaxLength = source.MaxLength;
			TextMode = source.TextMode;
			EmptyAsNull = source.EmptyAsNull;
			Nullable = source.Nullable;
			NumericInput = source.NumericInput;
			CharacterCasing = source.CharacterCasing;
			InitialSelection = source.InitialSelection;
			calculatorEditor.CopyFrom(source.calculatorEditor);
			dateTimeEditor.CopyFrom(source.dateTimeEditor);
			displayFormat.CopyFrom(source.displayFormat);
			editFormat.CopyFrom(source.editFormat);
			highLight.CopyFrom(source.highLight);
			cultureInfo.CopyFrom(source.cultureInfo);
			clientSideEvents.CopyFrom(source.clientSideEvents);
			displayFormatClientSideEvents.CopyFrom(source.displayFormatClientSideEvents);
			editFormatClientSideEvents.CopyFrom(source.editFormatClientSideEvents);
			calculatorEditorClientSideEvents.CopyFrom(source.calculatorEditorClientSideEvents);
			dateTimeEditorClientSideEvents.CopyFrom(source.dateTimeEditorClientSideEvents);
			imageSettings.CopyFrom(source.imageSettings);
			textSettings.CopyFrom(source.textSettings);
			styleSettings.CopyFrom(source.styleSettings);
		}

		/// <summary>Puts every setting except ID back to its default.</summary>
		public void Reset()
		{
			// A new instance holds the defaults: its sub-objects start at theirs.
			CopyFrom(new WebInput(false));
		}

		private WebInput(bool reset)
		{
		}

		/// <summary>
		/// Throws NorroRaControlException when the settings can't work together: an enabled format
		/// without its expression, both pop-up editors at once, or a drop-down year range that is
		/// upside down.
		/// </summary>
		public void CheckConstrains()
		{
			if (displayFormat.IsEnabled && string.IsNullOrEmpty(displayFormat.Format))
				throw new NorroRaControlException("Format property for DisplayFormat must be filled !");
			if (editFormat.IsEnabled)
			{
				bool needsFormat = editFormat.Type != MaskType.Other;
				bool needsMask = editFormat.Type != MaskType.DynamicNumber;
				if (needsFormat && string.IsNullOrEmpty(editFormat.Format))
					throw new NorroRaControlException("Format property for EditFormat must be filled !");
				if (needsMask && string.IsNullOrEmpty(editFormat.MaskInfo.MaskExpression))
					throw new NorroRaControlException("MaskExpression cannot be empty ...");
				if (editFormat.MinDropDownYear > editFormat.MaxDropDownYear)
					throw new NorroRaControlException("MinDropDownYear cannot be greater than MaxDropDownYear.");
			}
			if (calculatorEditor.IsEnabled && dateTimeEditor.IsEnabled)
				throw new NorroRaControlException("CalculatorEditor and DateTimeEditor cannot be enabled at the same time.");
		}
	}
}
