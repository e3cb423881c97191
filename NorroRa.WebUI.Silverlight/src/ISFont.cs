/*
 * Holds text font settings: a built-in or custom family, size, stretch, style, weight, decorations
 * and a foreground brush. InitializeDefaultValue records a default family and size. Properties
 * marked UseShouldSerialize are written to XML only when their ShouldSerialize method finds they
 * differ from those defaults. The foreground brush is created lazily and seeded with white.
 * Serialization writes the base data first, then this type's.
 */
using System;
using System.Web.UI;

using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing;

using NorroRa.Serialization;

namespace NorroRa.WebUI.Silverlight
{
	[Serializable]
	[PersistenceMode(PersistenceMode.InnerProperty)]		
	public class ISFont : WebUIBaseClass
	{
		#region Variables
		private const bool defaultUseCustomFont = false;
		private const SilverlightFont defaultFontFamily = SilverlightFont.Verdana;
		private const FontStrecth defaultFontStretch = FontStrecth.Normal;
		private const FontStyle defaultFontStyle = FontStyle.Normal;
		private const FontWeight defaultFontWeight = FontWeight.Normal;
		private const TextDecorations defaultTextDecorations = TextDecorations.None;

		private const string defaultCustomFontFamily = "";
		private const double defaultFontSize = 18d;

		private bool _useCustomFont = defaultUseCustomFont;
		private SilverlightFont _fontFamily = defaultFontFamily;
		private string _customFontFamily = defaultCustomFontFamily;
		/// <summary>
		/// This field has no initializer, so the parameterless constructor leaves the size at 0,
		/// not defaultFontSize (18). A real size comes from the two-argument constructor or from
		/// InitializeDefaultValue.
		/// </summary>
		private double _fontSize;
		private FontStrecth _fontStretch = defaultFontStretch;
		private FontStyle _fontStyle = defaultFontStyle;
		private FontWeight _fontWeight = defaultFontWeight;
		private TextDecorations _textDecoration = defaultTextDecorations;

		private ISBrushSettings _foreground = null;

		/// <summary>
		/// These hold the defaults that the ShouldSerialize methods compare against. Until
		/// InitializeDefaultValue runs, they hold the enum's zero value and 0.
		/// </summary>
		internal SilverlightFont _defaultFontFamily;
		internal double _defaultFontSize;
		#endregion

		#region Constructors
		public ISFont()
		{			
		}

		/// <summary>
		/// Sets only the current values, not the recorded defaults. For example, ISFont(Verdana,
		/// 12) compares 12 against a default of 0, so the size counts as changed.
		/// </summary>
		public ISFont(SilverlightFont fontFamily, double fontSize)
		{
			_fontFamily = fontFamily;
			_fontSize = fontSize;
		}
		#endregion

		#region Serialization/DeSerialization
		protected ISFont(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			DeSerializeObjectData(typeof(ISFont), info, context);
		}

		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			SerializeObjectData(typeof(ISFont), info, context);
		}	
		#endregion

		#region Properties
		[BinarySerializable]
		[NotifyParentProperty(true)]
		[DefaultValue(defaultUseCustomFont)]
		[Category("Font")]
		[Description("Gets or sets a value indicating whether custom font will be used or not.")]
		[XmlSerializable]
		public bool UseCustomFont
		{
			get { return _useCustomFont; }
			set { _useCustomFont = value; }
		}

		/// <summary>
		/// Returns false when the family matches the recorded default. For example, a default of
		/// Verdana and a current family of Verdana means the family is not written.
		/// </summary>
		private bool ShouldSerializeFontFamily()
		{
			if (_defaultFontFamily == _fontFamily)
			{
				return false;
			}
 
			return true;
		}

		[BinarySerializable]
		[NotifyParentProperty(true)]
		[DefaultValue(defaultFontFamily)]
		[Category("Font")]
		[Description("Gets or sets the font family.")]
		[XmlSerializable(UseShouldSerialize=true)]
		public SilverlightFont FontFamily
		{
			get { return _fontFamily; }
			set { _fontFamily = value; }
		}

		[BinarySerializable]
		[NotifyParentProperty(true)]
		[DefaultValue(defaultCustomFontFamily)]
		[Category("Font")]
		[Description("Gets or sets the custom font family.")]
		[XmlSerializable]
		public string CustomFontFamily
		{
			get { return _customFontFamily; }
			set { _customFontFamily = value; }
		}

		/// <summary>
		/// Follows the same rule for size, using an exact double comparison. With a recorded
		/// default of 18, a size of 18 returns false and a size of 12 returns true.
		/// </summary>
		private bool ShouldSerializeFontSize()
		{
			if (_defaultFontSize == _fontSize)
			{
				return false;
			}
 
			return true;
		}

		[BinarySerializable]
		[NotifyParentProperty(true)]
		[Category("Font")]
		[Description("Gets or sets the font size.")]
		[XmlSerializable(UseShouldSerialize=true)]
		public double FontSize
		{
			get { return _fontSize; }
			set { _fontSize = value; }
		}

		[BinarySerializable]
		[NotifyParentProperty(true)]
		[DefaultValue(defaultFontStretch)]
		[Category("Font")]
		[Description("Gets or sets the font stretch.")]
		[XmlSerializable]
		public FontStrecth FontStretch
		{
			get { return _fontStretch; }
			set { _fontStretch = value; }
		}

		[BinarySerializable]
		[NotifyParentProperty(true)]
		[DefaultValue(defaultFontStyle)]
		[Category("Font")]
		[Description("Gets or sets the font style.")]
		[XmlSerializable]
		public FontStyle FontStyle
		{
			get { return _fontStyle; }
			set { _fontStyle = value; }
		}

		[BinarySerializable]
		[NotifyParentProperty(true)]
		[DefaultValue(defaultFontWeight)]
		[Category("Font")]
		[Description("Gets or sets the font weight.")]
		[XmlSerializable]
		public FontWeight FontWeight
		{
			get { return _fontWeight; }
			set { _fontWeight = value; }
		}

		[BinarySerializable]
		[NotifyParentProperty(true)]
		[DefaultValue(defaultTextDecorations)]
		[Category("Font")]
		[Description("Gets or sets the text decoration.")]
		[XmlSerializable]
		public TextDecorations TextDecorations
		{
			get { return _textDecoration; }
			set { _textDecoration = value; }
		}

		[BinarySerializable(SetterMethod="setForeground")]
		[XmlSerializable(DiscardEmptyObject=true)]
		[Category("Background")]
		[Description("Gets the Brush that specifies the font's foreground")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]		
		public ISBrushSettings Foreground
		{
			get
			{
				if (_foreground == null)
				{
					_foreground = new ISBrushSettings();					
					// Creates the foreground on first read and passes white with false to the
					// solid brush's default setup.
					ISSolidColorBrush.InitializeDefaultValue(Color.White, _foreground.SolidColorBrush, false);
				}

				return _foreground;
			}
		}

		protected void setForeground(ISBrushSettings value)
		{
			_foreground = value;
			// Binary deserialization assigns through this method, and it passes true instead of
			// false. The value must not be null, because its SolidColorBrush is read right away.
			ISSolidColorBrush.InitializeDefaultValue(Color.White, _foreground.SolidColorBrush, true);
		}
		#endregion

		/// <summary>
		/// Always records the defaults. When setDefaultValuesOnly is false, it also copies them
		/// into the current family and size. When it is true, the current values are left as they
		/// are.
		/// </summary>
		public static void InitializeDefaultValue(SilverlightFont fontFamily, double fontSize, ISFont font, bool setDefaultValuesOnly)
		{
			font._defaultFontFamily = fontFamily;
			font._defaultFontSize = fontSize;

			if(!setDefaultValuesOnly)
			{
				font._fontFamily = fontFamily;
				font._fontSize = fontSize;
			}
		}
	}
}
