/*
 * Holds a web grid style: the ASP.NET Style plus a background image, extra CSS rules, a cursor, a
 * second back color with a gradient type, border settings, margin and padding. Values come in
 * through properties, CopyFrom or the serialization constructor, and go out through GetObjectData,
 * which writes each set property under a short key constant that the constructor reads back. The
 * ShouldSerialize methods decide what counts as set. They skip empty, Transparent and NotSet
 * values and, when designStyle is assigned, values equal to that baseline. GetObjectData and
 * CheckEmpty both use them. Margin, Padding and BorderSettings are created on first read, and the
 * Has properties test the fields without creating them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web.UI.WebControls;
using Cursors = NorroRa.WebUI.WebGrid.WebGridCursor;

namespace NorroRa.WebUI.WebGrid
{
  /// <summary>
  /// Implements ISerializable itself, so only the values picked by GetObjectData are stored, and
  /// the protected constructor rebuilds the style from those entries.
  /// </summary>
  [Serializable()]
  public class WebStyle : Style, System.Runtime.Serialization.ISerializable
  {
    /// <summary>
    /// Entry names used in SerializationInfo. GetObjectData writes mostly the literal strings and
    /// the constructor's switch matches literals, so a changed constant must be changed in both
    /// places too.
    /// </summary>
    internal const string BackColorKey = "A" ;
    internal const string BorderColorKey = "B" ;
    internal const string BorderStyleKey = "C" ;
    internal const string BorderWidthKey = "D" ;
    internal const string BackgroundImageKey = "E" ;
    internal const string CssClassKey = "F" ;
    internal const string FontNameKey = "G" ;
    internal const string FontBoldKey = "H" ;
    internal const string FontItalicKey = "I" ;
    internal const string FontOverlineKey = "J" ;
    internal const string FontSizeKey = "K" ;
    internal const string FontStrikeoutKey = "L" ;
    internal const string FontUnderlineKey = "M" ;
    internal const string ForeColorKey = "N" ;
    internal const string HeightKey = "O" ;
    internal const string CursorKey = "P" ;
    internal const string CustomRulesKey = "Q" ;
    internal const string WidthKey = "R" ;
    internal const string MarginTopKey = "S" ;
    internal const string MarginLeftKey = "T" ;
    internal const string MarginRightKey = "U" ;
    internal const string MarginBottomKey = "V" ;
    internal const string PaddingTopKey = "W" ;
    internal const string PaddingLeftKey = "X" ;
    internal const string PaddingRightKey = "Y" ;
    internal const string PaddingBottomKey = "Z" ;
    internal const string BackColor2Key = "A1" ;
    internal const string GradientTypeKey = "A2" ;
    internal const string BorderSettingsKey = "A3" ;
    internal const string KeyOne = "1" ;


    #region WebStyle members
    /// <summary>
    /// Baseline style. When it is non-null, a property equal to the baseline's value is treated as
    /// unchanged and is not serialized. Nothing shown here assigns it, and both constructors leave
    /// it null.
    /// </summary>
    protected WebStyle designStyle = null ;
    /// <summary>
    /// Margin and padding stay null until the property getters first run, which lets HasMargin and
    /// HasPadding tell "never touched" apart from "created".
    /// </summary>
    private Margin _margin;
    private Padding _padding;
	
    /// <summary>
    /// Calls the base Style's TrackViewState from the start, so base property changes made after
    /// construction are recorded in view state.
    /// </summary>
    public WebStyle()
      : base()
    {
      this.TrackViewState();
    }

		/// <summary>
		/// An empty string means no image. ShouldSerializeBackgroundImage tests for "" and
		/// CheckEmpty tests for null or zero length.
		/// </summary>
		private string _backgroundImage = "" ;
		[
		DefaultValue("")
		, Category("Images")
		, Description("Determines the file name of an image to be displayed in the background of the object associated with the style.")
    , NotifyParentProperty(true)
		]	      
		public string BackgroundImage
		{
			get
			{ return _backgroundImage ; }
			set
			{ _backgroundImage = value ; }
		}
  
		/// <summary>
		/// Extra CSS text. As with the background image, "" means unset.
		/// </summary>
		private string _customRules = "" ;
		[
		DefaultValue("")
		, Category("Appearance")
		, Description("Determines additional CSS rules to apply to the object associated with the style.")
    , NotifyParentProperty(true)
		]	      
		public string CustomRules
		{
			get
			{ return _customRules ; }
			set
			{ _customRules = value ; }
		}		
		
		/// <summary>
		/// NotSet means no cursor rule. ShouldSerializeCursor and CheckEmpty both treat NotSet as
		/// unset.
		/// </summary>
		private Cursors _cursor = Cursors.NotSet ;
		[
		DefaultValue(Cursors.NotSet)
		, Category("Appearance")
		, Description("Type of cursor displayed for the object associated with the style when the mouse pointer is over it.")
    , NotifyParentProperty(true)
		]	            
		public Cursors Cursor
		{
			get
			{ return _cursor ; }
			set
			{ _cursor = value ; }
		}

    /// <summary>
    /// Determines the amount of space for the style associated object's margins.
    /// </summary>
    [CategoryAttribute("Appearance")
    , DefaultValue(null)
    , NotifyParentProperty(true)
    , DescriptionAttribute("Determines the amount of space for the style associated object's margins.")]
    public Margin Margin
    {
      // Lazily creates an empty Margin, so reading this property never returns null, but it makes
      // HasMargin true from then on.
      get
      {
        if( _margin == null )
          _margin = new Margin();
        return _margin;
      }
      set
      {
        _margin = value;
      }
    }

    /// <summary>
    /// Gets if the Style has a Margin object.
    /// </summary>
    [Browsable(false)
    ,DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool HasMargin
    {
      // Tests the field directly, so the check itself does not create a Margin.
      get{return _margin != null;}
    }

    /// <summary>
    /// Determines the amount of space to insert between the style associated object and its margin.
    /// </summary>
    [CategoryAttribute("Appearance")
    , DefaultValue(null)
    , NotifyParentProperty(true)
    , DescriptionAttribute("Determines the amount of space to insert between the style associated object and its margin.")]
    public Padding Padding
    {
      get
      {
        if( _padding == null )
          _padding = new Padding();
        return _padding;
      }
      set
      {
        _padding = value;
      }
    }

    /// <summary>
    /// Gets if the Style has a Padding object.
    /// </summary>
    [Browsable(false)
    ,DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool HasPadding
    {
      get{return _padding != null;}
    }

    
    /// <summary>
    /// Backing field for BorderSettings, created lazily by the getter in the same way as Margin and
    /// Padding.
    /// </summary>
    private BorderSettings bsetBorder = null ;
    /// <summary>
    /// Customize the border's appearance in more details.
    /// </summary>
    [CategoryAttribute("Appearance")
    , DefaultValue(null)
    , NotifyParentProperty(true)
    , DescriptionAttribute( "Customize the border's appearance in more details." )]
    public BorderSettings BorderSettings
    {
      get
      {
        if ( bsetBorder == null )
          bsetBorder = new BorderSettings() ;
        return bsetBorder ;
      }
      set
      {
        bsetBorder = value ;
      }
    }

    /// <summary>
    /// Horizontal is the default. ShouldSerializeGradientType skips only None or a value equal to
    /// the baseline, while CheckEmpty treats Horizontal as empty.
    /// </summary>
    private GradientType _gradientType = GradientType.Horizontal ;
		[
		DefaultValue( NorroRa.WebUI.WebGrid.GradientType.Horizontal )
		, Category("Appearance")
		, Description("Specifies the gradient type for back color when BackColor2 is specified.")
    , NotifyParentProperty(true)
		]	      
		public GradientType GradientType
		{
			get
			{ return _gradientType; }
			set
			{ _gradientType = value; }
		}
    

    /// <summary>
    /// Gets if the Style has a none empty BorderSettings property.
    /// </summary>
    [Browsable(false)
    ,DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public bool HasBorderSettings
    {
      // Checks the field for null first, so the IsEmpty call reaches through the getter only when
      // an object already exists and never creates one.
      get{return bsetBorder != null && !this.BorderSettings.IsEmpty();}
    }


    /// <summary>
    /// Empty means no gradient end color. Transparent is also treated as unset by
    /// ShouldSerializeBackColor2 and CopyFrom.
    /// </summary>
    private Color _backColor2 = Color.Empty ;
		[
		DefaultValue(typeof(Color),"")
		, Category("Appearance")
		, Description("End background color of the controls applied with this style. When specified, gradient back color will be rendered from BackColor to BackColor2.")
    , NotifyParentProperty(true)
		]	    
		public Color BackColor2
		{
			get{ return _backColor2; }
			set{ _backColor2 = value; }
		}

    /// <summary>
    /// Always returns an empty string, whatever the style holds.
    /// </summary>
    public override string ToString()
    {
      return "";
    }

		/// <summary>
		/// Restores every added property to its field default after the base properties are reset.
		/// </summary>
		public override void Reset()
		{
			base.Reset () ;
			_backgroundImage = "" ;
			_customRules = "" ;
			_cursor = Cursors.NotSet ;
      _backColor2 = Color.Empty ;
      _gradientType = GradientType.Horizontal ;
			// These go through the getters, so Reset creates BorderSettings, Margin and Padding if
			// they were absent, and HasMargin and HasPadding are true afterwards.
			this.BorderSettings.Reset() ;
      this.Margin.Reset() ;
      this.Padding.Reset() ;
		}

		/// <summary>
		/// Runs the base copy first, then for a WebStyle source reapplies values with extra
		/// filters. An empty or Transparent color, NotSet border style, empty unit, empty font,
		/// None gradient type or empty BackColor2 in the source leaves this style's value
		/// unchanged.
		/// </summary>
		public override void CopyFrom(System.Web.UI.WebControls.Style s)
		{
			base.CopyFrom(s) ;
      // A plain Style source gets only the base copy. The added properties are left as they are.
      if ( s is WebStyle )
      {
        WebStyle csC = (WebStyle)s ;

        // Font
        if ( !csC.IsFontEmpty() )
          this.Font.CopyFrom(csC.Font) ;

        // Colors
        if ( !csC.BackColor.IsEmpty && !csC.BackColor.Equals(Color.Transparent) )
          this.BackColor = csC.BackColor ;

        // Transparent counts as unset here too, so for example a source BorderColor of Transparent
        // keeps this style's existing border color.
        if ( !csC.BorderColor.IsEmpty && !csC.BorderColor.Equals(Color.Transparent) )
          this.BorderColor = csC.BorderColor ;

        if ( !csC.ForeColor.IsEmpty && !csC.ForeColor.Equals(Color.Transparent) )
          this.ForeColor = csC.ForeColor ;

        // Border
        if ( csC.BorderStyle != BorderStyle.NotSet )
          this.BorderStyle = csC.BorderStyle ;

        // Unit.Empty means unset, so a source with no width keeps the current border width.
        if ( csC.BorderWidth != Unit.Empty )
          this.BorderWidth = csC.BorderWidth ;
        
        // Background Image
        if ( csC.BackgroundImage != null )
          this.BackgroundImage = string.Copy(csC.BackgroundImage) ;
        else
          this.BackgroundImage = null;

        // CustomRules
        if ( csC.CustomRules != null )
          this.CustomRules = string.Copy(csC.CustomRules) ;
        else
          this.CustomRules = null;

        // Unlike the color and unit fields, background image, custom rules and cursor are always
        // taken from the source, even when the source value is unset.
        if ( csC.Cursor != Cursors.NotSet )
          this.Cursor = csC.Cursor ;
        else
          this.Cursor = Cursors.NotSet ;

        // Height and width follow the same rule as border width: only a non-empty source unit is
        // copied.
        if ( csC.Height != Unit.Empty )
          this.Height = csC.Height ;
      
        if ( csC.Width != Unit.Empty )
          this.Width = csC.Width ;

        // Margin
        this.Margin.Copy(csC.Margin);

        // Padding
        this.Padding.Copy(csC.Padding);

        // A Transparent or empty second color in the source leaves this style's BackColor2
        // unchanged.
        if ( !csC.BackColor2.IsEmpty )
        {
          if (!csC.BackColor2.Equals(Color.Transparent))
            this.BackColor2 = csC.BackColor2 ;
        }
        
        // A source gradient of None is not copied, so the current gradient type is kept.
        if ( csC.GradientType != GradientType.None )
          this.GradientType = csC.GradientType ;

        // Border Settngs
        if ( csC.bsetBorder != null )
          this.BorderSettings.Copy(csC.bsetBorder) ;
        else
          this.BorderSettings = null ;
        // Copying a null source field sets the field to null. The next read of BorderSettings then
        // creates a fresh default object.
        return ;
      }
    }

    /// <summary>
    /// Deserialization constructor. It first sets the added fields to their defaults, then applies
    /// each stored entry by key, so absent keys keep those defaults.
    /// </summary>
    protected WebStyle( System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
    {
      this.designStyle = null;
		_backgroundImage = "" ;
		_customRules = "" ;
		_cursor = Cursors.NotSet ;
		bsetBorder = null ;
      _gradientType = GradientType.Horizontal ;
      _backColor2 = Color.Empty ;
      // Entries can arrive in any order. Each case sets one property, so order does not matter,
      // and unknown names are ignored.
      foreach (System.Runtime.Serialization.SerializationEntry entry in info)
        {
        switch ( entry.Name )
        {
          case "N" :
            // Colors were stored by GetObjectData as ARGB integers, so they are rebuilt with
            // Color.FromArgb.
            this.ForeColor = Color.FromArgb( (int)entry.Value ) ; break;
          case "A" :
            this.BackColor = Color.FromArgb( (int)entry.Value ) ; break;
          case "B" :
            this.BorderColor = Color.FromArgb( (int)entry.Value ) ; break;
          case "C" :
            // Enum values were stored boxed and are unboxed with a direct cast.
            this.BorderStyle = (BorderStyle)entry.Value; break;
          case "D" :
            // Units and font sizes were stored through ToString and are parsed back by the Unit
            // and FontUnit string constructors.
            this.BorderWidth = new Unit( (string)entry.Value ) ;break;
          case "E" :
            this.BackgroundImage = (string)entry.Value; break;
          case "G" :
            this.Font.Name = (string)entry.Value; break;
          case "H" :
            this.Font.Bold = (bool)entry.Value; break;
          case "I" :
            this.Font.Italic = (bool)entry.Value; break;
          case "J" :
            this.Font.Overline = (bool)entry.Value; break;
          case "K" :
            this.Font.Size = new FontUnit((string)entry.Value); break;
          case "L" :
            this.Font.Strikeout = (bool)entry.Value; break;
          case "M" :
            this.Font.Underline = (bool)entry.Value; break;
          case "O" :
            this.Height = new Unit((string)entry.Value); break;
          case "F" :
            this.CssClass = (string)entry.Value; break;
          case "P" :
            // The cursor and custom rules are written to the fields directly and skip the property
            // setters.
            _cursor = (Cursors)entry.Value ; break ;
          case "Q" :
            _customRules = (string)entry.Value ; break ;
          case "R" :
            this.Width = new Unit( (string)entry.Value ) ; break ;
          case "S" :
            // Each side goes through the Margin or Padding getter, so the first side read here
            // creates the object.
            this.Margin.Top = new Unit( (string)entry.Value ) ; break ;
          case "T" :
            this.Margin.Left = new Unit( (string)entry.Value ) ; break ;
          case "U" :
            this.Margin.Right = new Unit( (string)entry.Value ) ; break ;
          case "V" :
            this.Margin.Bottom = new Unit( (string)entry.Value ) ; break ;
          case "W" :
            this.Padding.Top = new Unit( (string)entry.Value ) ; break ;
          case "X" :
            this.Padding.Left = new Unit( (string)entry.Value ) ; break ;
          case "Y" :
            this.Padding.Right = new Unit( (string)entry.Value ) ; break ;
          case "Z" :
            this.Padding.Bottom = new Unit( (string)entry.Value ) ; break ;
          case "A1" :
            this.BackColor2 = Color.FromArgb( (int)entry.Value ) ; break ;
          case "A2" :
            this.GradientType = (GradientType)entry.Value ; break ;
          case "A3" :
            // BorderSettings was added as an object, so the formatter must be able to serialize
            // and restore that type for this cast to work.
            this.BorderSettings = (BorderSettings)entry.Value ; break ;
        }
      }
    }

		/// <summary>
		/// Writes only the properties whose ShouldSerialize check passes, using the same keys the
		/// constructor reads. Colors are stored as ARGB integers, units as strings and enums as
		/// boxed values.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context )
		{
		  // Records this assembly name in the serialization info for the type.
		  info.AssemblyName = "NorroRa.WebUI.WebGrid";
		  // For example, a BackColor of Transparent or Empty is not written, so it deserializes as
		  // the base Style default.
		  if (this.ShouldSerializeBackColor())
		    info.AddValue("A", this.BackColor.ToArgb());
		  if (this.ShouldSerializeBorderColor())
		    info.AddValue("B", this.BorderColor.ToArgb());
		  if (this.ShouldSerializeForeColor())
		    info.AddValue("N", this.ForeColor.ToArgb());
		  if (this.ShouldSerializeBorderStyle())
		    info.AddValue("C", this.BorderStyle);
		  if (this.ShouldSerializeBorderWidth())
		    info.AddValue("D", this.BorderWidth.ToString());
		  if (this.ShouldSerializeFont())
		  {
		    // Inside the font block, each member repeats its own test, so only the changed members
		    // are written. A false bold, italic, overline, strikeout or underline is never written
		    // and comes back as the default on read.
		    if (this.Font.Name != null && this.Font.Name.Length > 0 && (this.designStyle == null || this.designStyle.Font.Name != this.Font.Name))
		      info.AddValue("G", this.Font.Name);
		    if (this.Font.Bold && (this.designStyle == null || this.designStyle.Font.Bold != this.Font.Bold))
		      info.AddValue("H", this.Font.Bold);
		    if (this.Font.Italic && (this.designStyle == null || this.designStyle.Font.Italic != this.Font.Italic))
		      info.AddValue("I", this.Font.Italic);
		    if (this.Font.Overline && (this.designStyle == null || this.designStyle.Font.Overline != this.Font.Overline))
		      info.AddValue("J", this.Font.Overline);
		    if (!this.Font.Size.IsEmpty && (this.designStyle == null || !this.designStyle.Font.Size.Equals(this.Font.Size)))
		      info.AddValue("K", this.Font.Size.ToString());
		    if (this.Font.Strikeout && (this.designStyle == null || this.designStyle.Font.Strikeout != this.Font.Strikeout))
		      info.AddValue("L", this.Font.Strikeout);
		    if (this.Font.Underline && (this.designStyle == null || this.designStyle.Font.Underline != this.Font.Underline))
		      info.AddValue("M", this.Font.Underline);
		  }
		  if (this.ShouldSerializeHeight())
		    info.AddValue("O", this.Height.ToString());
		  if (this.ShouldSerializeWidth())
		    info.AddValue("R", this.Width.ToString());
		  if (this.ShouldSerializeBackgroundImage())
		    info.AddValue("E", this.BackgroundImage);
		  if (this.ShouldSerializeCssClass())
		    info.AddValue("F", this.CssClass);
		  if (this.ShouldSerializeCursor())
		    info.AddValue("P", this.Cursor);
		  if (this.ShouldSerializeCustomRules())
		    info.AddValue("Q", this.CustomRules);
		  // ShouldSerializeMargin passes once the Margin object exists. Each side is then tested
		  // on its own, so empty sides and sides equal to the baseline are left out.
		  if (this.ShouldSerializeMargin())
		  {
		    if (!this.Margin.Top.IsEmpty && (this.designStyle == null || !this.designStyle.Margin.Top.Equals(this.Margin.Top)))
		      info.AddValue("S", this.Margin.Top.ToString());
		    if (!this.Margin.Left.IsEmpty && (this.designStyle == null || !this.designStyle.Margin.Left.Equals(this.Margin.Left)))
		      info.AddValue("T", this.Margin.Left.ToString());
		    if (!this.Margin.Right.IsEmpty && (this.designStyle == null || !this.designStyle.Margin.Right.Equals(this.Margin.Right)))
		      info.AddValue("U", this.Margin.Right.ToString());
		    if (!this.Margin.Bottom.IsEmpty && (this.designStyle == null || !this.designStyle.Margin.Bottom.Equals(this.Margin.Bottom)))
		      info.AddValue("V", this.Margin.Bottom.ToString());
		  }
		  if (this.ShouldSerializePadding())
		  {
		    if (!this.Padding.Top.IsEmpty && (this.designStyle == null || !this.designStyle.Padding.Top.Equals(this.Padding.Top)))
		      info.AddValue("W", this.Padding.Top.ToString());
		    if (!this.Padding.Left.IsEmpty && (this.designStyle == null || !this.designStyle.Padding.Left.Equals(this.Padding.Left)))
		      info.AddValue("X", this.Padding.Left.ToString());
		    if (!this.Padding.Right.IsEmpty && (this.designStyle == null || !this.designStyle.Padding.Right.Equals(this.Padding.Right)))
		      info.AddValue("Y", this.Padding.Right.ToString());
		    if (!this.Padding.Bottom.IsEmpty && (this.designStyle == null || !this.designStyle.Padding.Bottom.Equals(this.Padding.Bottom)))
		      info.AddValue("Z", this.Padding.Bottom.ToString());
		  }

		  // The last three entries use the named key constants rather than literal strings. They
		  // hold the same values the constructor matches.
		  if (ShouldSerializeBackColor2())
		    info.AddValue(BackColor2Key, BackColor2.ToArgb());  

      if (ShouldSerializeGradientType())
        info.AddValue(GradientTypeKey, GradientType);

      // Passes the whole BorderSettings object, so its contents are serialized by the formatter
      // rather than key by key.
      if (ShouldSerializeBorderSettings())
        info.AddValue( BorderSettingsKey , this.BorderSettings) ;
    }

    /// <summary>
    /// These methods follow the ShouldSerialize naming pattern that the designer looks up by
    /// reflection. Each returns true when the value is set and differs from designStyle.
    /// </summary>
    protected bool ShouldSerializeBackColor2()
    {
      // Unset means Empty or Transparent. Example: a BackColor2 of Red with designStyle null gives
      // true, while a baseline whose BackColor2 is also Red gives false.
      return !( this.BackColor2.IsEmpty || this.BackColor2.Equals(Color.Transparent) || ( this.designStyle != null && this.designStyle.BackColor2.Equals(this.BackColor2) ) );
    }
	
    protected bool ShouldSerializeGradientType()
    {
      return !( this.GradientType == GradientType.None || ( this.designStyle != null && this.designStyle.GradientType == this.GradientType ) );
    }

		protected bool ShouldSerializeBackColor()
		{
			return !( this.BackColor.IsEmpty || this.BackColor.Equals(Color.Transparent) || ( this.designStyle != null && this.designStyle.BackColor.Equals(this.BackColor) ) ) ;
		}

		protected bool ShouldSerializeBorderColor()
		{
      return !( this.BorderColor.IsEmpty || this.BorderColor.Equals(Color.Transparent) || ( this.designStyle != null && this.designStyle.BorderColor.Equals(this.BorderColor) ) ) ;
		}

		protected bool ShouldSerializeBorderStyle()
		{
      return !(this.BorderStyle == BorderStyle.NotSet || ( this.designStyle != null && this.designStyle.BorderStyle == this.BorderStyle));
		}

		protected bool ShouldSerializeBorderWidth()
		{
      return !(this.BorderWidth.IsEmpty || ( this.designStyle != null && this.designStyle.BorderWidth.Equals( this.BorderWidth )));
		}

		protected bool ShouldSerializeBackgroundImage()
		{
      // Compares against "" only, so a non-empty path equal to the baseline's path is the only
      // other case that is skipped.
      return !(BackgroundImage == "" || ( this.designStyle != null && this.designStyle.BackgroundImage == BackgroundImage ));
		}

		/// <summary>
		/// True when at least one font member is set and differs from the baseline. These are the
		/// same tests GetObjectData applies member by member inside the font block.
		/// </summary>
		protected bool ShouldSerializeFont()
		{
			bool changed = false ;
			if ( this.Font.Name != null && this.Font.Name.Length > 0 && ( this.designStyle == null || this.designStyle.Font.Name != this.Font.Name ) )
			  changed = true ;
			if ( this.Font.Bold && ( this.designStyle == null || this.designStyle.Font.Bold != this.Font.Bold ) )
			  changed = true ;
			if ( this.Font.Italic && ( this.designStyle == null || this.designStyle.Font.Italic != this.Font.Italic ) )
			  changed = true ;
			if ( this.Font.Overline && ( this.designStyle == null || this.designStyle.Font.Overline != this.Font.Overline ) )
			  changed = true ;
			if ( !this.Font.Size.IsEmpty && ( this.designStyle == null || !this.designStyle.Font.Size.Equals( this.Font.Size ) ) )
			  changed = true ;
			if ( this.Font.Strikeout && ( this.designStyle == null || this.designStyle.Font.Strikeout != this.Font.Strikeout ) )
			  changed = true ;
			if ( this.Font.Underline && ( this.designStyle == null || this.designStyle.Font.Underline != this.Font.Underline ) )
			  changed = true ;
			// changed is only set by the checks above, so a font with every member at its default
			// returns false.
			return this.Font != null && changed ;
		}

		protected bool ShouldSerializeForeColor()
		{
			return !( this.ForeColor.IsEmpty || this.ForeColor.Equals(Color.Transparent) || (this.designStyle != null && this.designStyle.ForeColor.Equals(this.ForeColor)));
		}

		protected bool ShouldSerializeHeight()
		{
			return !( this.Height.IsEmpty || (this.designStyle != null && this.designStyle.Height.Equals(this.Height)));
		}

		protected bool ShouldSerializeWidth()
		{
			return !( this.Width.IsEmpty || ( this.designStyle != null && this.designStyle.Width.Equals(this.Width)));
		}

    protected bool ShouldSerializeCssClass()
    {
      return !( this.CssClass == "" || (this.designStyle != null && this.designStyle.CssClass == this.CssClass ));
    }

		protected bool ShouldSerializeCursor()
		{
      return !( this.Cursor == Cursors.NotSet || (this.designStyle != null && this.designStyle.Cursor == this.Cursor ) ) ;
		}

    protected bool ShouldSerializeCustomRules()
		{
      return !( this.CustomRules == "" || ( this.designStyle != null && this.designStyle.CustomRules == this.CustomRules ));
		}

		/// <summary>
		/// Passes whenever a Margin object exists, even an empty one, unless it equals the
		/// baseline's margin. Empty sides are filtered later in GetObjectData.
		/// </summary>
		protected bool ShouldSerializeMargin()
		{
      return !( !HasMargin || ( this.designStyle != null && this.designStyle.Margin.Equals(this.Margin)));
		}

		protected bool ShouldSerializePadding()
		{
      return !( !HasPadding || (this.designStyle != null && this.designStyle.Padding.Equals(this.Padding)));
		}

		/// <summary>
		/// Relies on HasBorderSettings, so an existing but empty BorderSettings is not serialized.
		/// </summary>
		protected bool ShouldSerializeBorderSettings()
		{
      return !( !HasBorderSettings || (this.designStyle != null && this.designStyle.BorderSettings.Equals(this.BorderSettings)));
    }

    /// <summary>
    /// Gets if the font object have not been modified
    /// </summary>
    public virtual bool IsFontEmpty()
    {
      // Any non-default member makes the font non-empty. For example, Size 10pt alone returns
      // false, while a font with every member at its default returns true.
      if ( this.Font.Name != null && this.Font.Name.Length > 0 )
        return false ;
	    if ( this.Font.Bold )
	      return false ;
	    if ( this.Font.Italic )
	      return false ;
	    if ( this.Font.Overline )
	      return false ;
	    if ( !this.Font.Size.IsEmpty )
	      return false ;
	    if ( this.Font.Strikeout )
	      return false ;
	    if ( this.Font.Underline )
	      return false ;
      return true ;
    }

    /// <summary>
    /// Gets if the object have not been modified
    /// </summary>
    public virtual bool IsEmpty()
    {
      // Counts CssClass, so a style with only a CSS class set is not empty.
      return CheckEmpty(true);
    }
    /// <summary>
    /// Gets if the style object have not been modified
    /// </summary>
    public virtual bool IsStyleEmpty()
    {
      // Ignores CssClass, so a style with only a CSS class set is still empty here.
      return CheckEmpty(false);
    }

    /// <summary>
    /// Returns false as soon as any property is set. The nested ifs require every base color to be
    /// Empty or Transparent and the border style, border width, width and height to be unset before
    /// the added properties are checked.
    /// </summary>
    private bool CheckEmpty(bool checkCssClass)
    {
      // A font check runs first, so any font setting makes the style non-empty regardless of the
      // rest.
      if (!IsFontEmpty())
        return false;
      if ( base.BackColor.IsEmpty || base.BackColor.Equals(Color.Transparent) )
      {
        if ( base.BorderColor.IsEmpty || base.BorderColor.Equals(Color.Transparent) )
        {
          if ( base.ForeColor.IsEmpty || base.ForeColor.Equals(Color.Transparent) )
          {
          if ( base.BorderStyle == BorderStyle.NotSet )
            {
            // The units are compared with Unit.Empty, so a BorderWidth of 1px ends the check with
            // false.
            if (this.BorderWidth == Unit.Empty )
              {
              if ( this.Width == Unit.Empty )
                {
                if ( this.Height == Unit.Empty )
                  {
                  if ( BackgroundImage != null && BackgroundImage.Length > 0 )
                    return false ;
                  string s = CustomRules ;
                  if ( s != null && CustomRules.Length > 0) 
                    return false ;
                  // Reuses the ShouldSerialize tests, so a value equal to designStyle counts as
                  // empty here too.
                  if ( ShouldSerializeBackColor2() )
                    return false ;
                  if ( ShouldSerializeBorderSettings() )
                    return false ;
                  // Margin and Padding are read through their getters, so this check creates both
                  // objects if they were missing.
                  if ( !Margin.IsEmpty() )
                    return false ;
                  if ( !Padding.IsEmpty() )
                    return false ;
                  // IsEmpty passes true and IsStyleEmpty passes false for checkCssClass, which is
                  // the only difference between the two.
                  if ( checkCssClass )
                  {
                    string s1 = base.CssClass ;
                    if ( s1 != "" )
                      return false ;
                  }
                  if ( Cursor != Cursors.NotSet )
                    return false ;
                  // Horizontal always counts as empty. For example, None also counts as empty,
                  // because ShouldSerializeGradientType returns false for it.
                  if ( this.GradientType != GradientType.Horizontal && ShouldSerializeGradientType() )
                    return false ;
                  return true ;
                  }
                }
              }
            }
          }
        }
      }
      // Reached when any base color, border style, border width, width or height is set.
      return false ;
    }
    #endregion WebStyle members
  }
}
