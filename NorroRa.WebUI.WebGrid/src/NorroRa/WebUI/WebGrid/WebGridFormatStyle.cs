/*
 * Extends WebStyle with wrap, horizontal alignment and vertical alignment for the grid's format
 * conditions, and takes part in custom binary serialization. CanSerialize stores a design style in
 * designStyle, and the ShouldSerialize checks compare against whatever design style was last
 * stored there. GetObjectData and CanSerialize both use those checks, so only values that differ
 * from the defaults or from that design style are written. MergeFrom fills in properties this
 * style has left unset from another style, choosing which ones by CSS-like property names.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Text;
using System.Drawing.Drawing2D;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Style with wrap and alignment settings used by the grid's format conditions.
	/// </summary>
	[Serializable]
	public class WebGridFormatStyle: WebStyle, ISerializable
	{

		/// <summary>
		/// Defaults to true. Only false counts as a set value in IsEmpty, IsStyleEmpty, the
		/// serialization checks and merging.
		/// </summary>
		internal bool WrapEnabled = true;

		HorizontalAlign horizontalAlign = HorizontalAlign.NotSet;
		VerticalAlign verticalAlign = VerticalAlign.NotSet;

		/// <summary>
		/// Default WebGridFormatStyle constructor
		/// </summary>
		public WebGridFormatStyle() : base() { }
	
 
		/// <summary>
		/// Gets or sets whether or not the text in the control wraps
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("Determines whether the text associated with the style is wrapped.")]
		[DefaultValue(true)]
		public bool Wrap
		{
			get
			{
				return WrapEnabled;
			}
			set
			{
				WrapEnabled = value;
			}
		}
		/// <summary>
		/// Gets or sets the horizontal alignment for the style.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("Specifies the horizontal alignment of the text associated with the style.")]
		[DefaultValue(typeof(HorizontalAlign), "NotSet")]
		public HorizontalAlign HorizontalAlign
		{
			get
			{
				return horizontalAlign;
			}
			set
			{
				horizontalAlign = value;
			}
		}
		/// <summary>
		/// Gets or sets the vertical alignment for the style.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("Specifies the vertical alignment of the text associated with the style.")]
		[DefaultValue(typeof(VerticalAlign), "NotSet")]
		public VerticalAlign VerticalAlign
		{
			get
			{
				return verticalAlign;
			}
			set
			{
				verticalAlign = value;
			}
		}

		/// <inheritdoc />
		private WebGridFormatStyle(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Defaults are restored before reading because GetObjectData leaves out any value
			// still at its default. For example, "Wp" is written only when Wrap is false.
			WrapEnabled = true;
			horizontalAlign = HorizontalAlign.NotSet;
			verticalAlign = VerticalAlign.NotSet;

			foreach(SerializationEntry e in info)
			{
				switch(e.Name)
				{
					case "Wp":
						Wrap = (bool)e.Value;
						break;
					// GetObjectData writes the alignment as an int, and the cast here unboxes it
					// back to the enum type.
					case "HA":
						HorizontalAlign = (HorizontalAlign)e.Value;
						break;
					case "VA":
						VerticalAlign = (VerticalAlign)e.Value;
						break;
				}
			}
		}

		/// <inheritdoc />
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Lets the base style write its own entries first, then adds the three extra values
			// under the short keys the constructor reads.
			GetObjectData(info, context);

			info.AssemblyName = "NorroRa.WebUI.WebGrid";

			if (ShouldSerializeWrap()) info.AddValue("Wp", this.Wrap);
			if(ShouldSerializeHorizontalAlign()) info.AddValue("HA",(int)this.HorizontalAlign);
			if(ShouldSerializeVerticalAlign()) info.AddValue("VA",(int)this.VerticalAlign);
		}


		/// <summary>
		/// True as soon as any base or extra property is set, including Wrap being false.
		/// </summary>
		internal bool HasStyle() { return !this.IsEmpty(); }

		/// <summary>
		/// Stores the given design style as the comparison point for every ShouldSerialize check,
		/// then reports whether at least one property still differs from it. It has to run before
		/// GetObjectData if serialization should skip values that match the design style.
		/// </summary>
		internal bool CanSerialize(WebStyle designStyleIn)
		{
			this.designStyle = designStyleIn;

			return
				ShouldSerializeBackColor() || ShouldSerializeBorderColor() || 
				ShouldSerializeForeColor() || ShouldSerializeBorderStyle() || ShouldSerializeBorderWidth()
			 || ShouldSerializeFont() || ShouldSerializeHeight() || ShouldSerializeWidth()
			 || ShouldSerializeBackgroundImage() || ShouldSerializeCursor()
			 || ShouldSerializeCustomRules()
			 || ShouldSerializeMargin() || ShouldSerializePadding()
			 || ShouldSerializeWrap() || ShouldSerializeHorizontalAlign()
			 || ShouldSerializeVerticalAlign();
		}


		/// <summary> 
		/// Determines if we've changed the Wrap property. 
		/// </summary> 
		protected bool ShouldSerializeWrap()
		{
			// Wrap set to true is the default and is never written. A false value is written
			// unless the design style is also false.
			if (Wrap) return false;
			WebStyle dStyle = designStyle;
			if (dStyle != null)
			{
				if (((WebGridFormatStyle)dStyle).Wrap == Wrap) return false;
			}
			return true;
		}

		/// <summary> 
		/// Determines if we've changed the HorizontalAlign property. 
		/// </summary> 
		protected bool ShouldSerializeHorizontalAlign()
		{
			// NotSet is never written, and neither is a value equal to the design style's. For
			// example, Left against a design style of Left returns false, but Left against Right
			// returns true.
			if (this.HorizontalAlign == HorizontalAlign.NotSet) return false;
			WebStyle dStyle = designStyle;
			if (dStyle != null)
			{
				if (((WebGridFormatStyle)dStyle).HorizontalAlign == this.HorizontalAlign) return false;
			}
			return true;
		}

		/// <summary> 
		/// Determines if we've changed the VerticalAlign property. 
		/// </summary> 
		protected bool ShouldSerializeVerticalAlign()
		{
			if (this.VerticalAlign == VerticalAlign.NotSet) return false;
			WebStyle dStyle = designStyle;
			if (dStyle != null)
			{
				if (((WebGridFormatStyle)dStyle).VerticalAlign == this.VerticalAlign) return false;
			}
			return true;
		}


		/// <summary>
		/// Determines whether the style is empty
		/// </summary>
		public override bool IsEmpty()
		{
			// The checks run in order, so a style is empty only if the base is empty, both
			// alignments are NotSet and Wrap is still true. Wrap being false makes the style
			// non-empty.
			if (!base.IsEmpty()) return false;
			if (this.HorizontalAlign != HorizontalAlign.NotSet) return false;
			if (this.VerticalAlign != VerticalAlign.NotSet) return false;
			if (this.Wrap == true) return true;

			return false;
		}

		/// <summary>
		/// Determines whether the style is empty
		/// </summary>
		public override bool IsStyleEmpty()
		{
			// Mirrors IsEmpty, but on top of the base IsStyleEmpty result.
			if (!(base.IsStyleEmpty())) return false;
			if (this.HorizontalAlign != HorizontalAlign.NotSet) return false;
			if (this.VerticalAlign != VerticalAlign.NotSet) return false;
			if (this.Wrap != true) return false;
			
			return true;
		}

		/// <inheritdoc />
		public override void Reset()
		{
			base.Reset();
			horizontalAlign = HorizontalAlign.NotSet;
			verticalAlign = VerticalAlign.NotSet;
			Wrap = true;
		}

		/// <inheritdoc />
		public override void CopyFrom(System.Web.UI.WebControls.Style style)
		{
			// Reset runs first so that properties the source leaves at their defaults end up at
			// their defaults here too. That is why only non-default values from the source need to
			// be copied below.
			Reset();
			base.CopyFrom(style);

			if (style is WebGridFormatStyle)
			{
				WebGridFormatStyle tStyle = (WebGridFormatStyle)style;

				if (tStyle.HorizontalAlign != HorizontalAlign.NotSet)
				{
					HorizontalAlign = tStyle.HorizontalAlign;
				}
				if (tStyle.VerticalAlign != VerticalAlign.NotSet)
				{
					VerticalAlign = tStyle.VerticalAlign;
				}
				bool aWrap = tStyle.Wrap;
				if (aWrap == false)
				{
					Wrap = tStyle.Wrap;
				}
			}
		}

		/// <summary>
		/// The semicolon list picks the properties to merge. Width, height and the separate font
		/// entries are left out, so this overload never merges those.
		/// </summary>
		internal void MergeFrom(WebGridFormatStyle passIn)
		{
			MergeFrom(passIn, "background;border-color;border-style;border-width;font;color;margin;padding;cursor;background-image;text-align;vertical-align;white-space;");
		}

		/// <summary>
		/// Each segment of the list is looked up in ObjectTables.Table14, and the matching number
		/// picks a case. The table is built on first use.
		/// </summary>
		internal void MergeFrom(WebGridFormatStyle passIn, string ignore)
		{
			if (ObjectTables.Table14 == null)
			{
				// Arguments are an initial capacity of 42 and a load factor of 0.5. The 20 names
				// map to the case numbers used below.
				ObjectTables.Table14 = new Hashtable(42, 0.5F);
				ObjectTables.Table14.Add("background", 0);
				ObjectTables.Table14.Add("border-color", 1);
				ObjectTables.Table14.Add("border-style", 2);
				ObjectTables.Table14.Add("border-width", 3);
				ObjectTables.Table14.Add("font", 4);
				ObjectTables.Table14.Add("font-family", 5);
				ObjectTables.Table14.Add("font-weight", 6);
				ObjectTables.Table14.Add("font-style", 7);
				ObjectTables.Table14.Add("text-decoration", 8);
				ObjectTables.Table14.Add("font-size", 9);
				ObjectTables.Table14.Add("color", 10);
				ObjectTables.Table14.Add("width", 11);
				ObjectTables.Table14.Add("height", 12);
				ObjectTables.Table14.Add("margin", 13);
				ObjectTables.Table14.Add("padding", 14);
				ObjectTables.Table14.Add("cursor", 15);
				ObjectTables.Table14.Add("background-image", 16);
				ObjectTables.Table14.Add("text-align", 17);
				ObjectTables.Table14.Add("vertical-align", 18);
				ObjectTables.Table14.Add("white-space", 19);
			}

			// Each matched case ends with continue, so only segments that are null or not found in
			// the table reach the CustomRules step after the switch.
			foreach (string key in ignore.Split(';'))
			{
				object converter = key;
				if (!(key==null))
				{
					if ((converter = ObjectTables.Table14[converter]) != null)
					{
						switch ((int) converter)
						{
							// Colours follow a fill-only-if-unset rule, and Transparent counts as
							// unset on both sides. For example, with this BackColor Transparent
							// and passIn Red, the result is Red, but if this is Blue it stays
							// Blue.
							case 0:
								if (
									this.BackColor.IsEmpty || this.BackColor.Equals(System.Drawing.Color.Transparent))
								{
									if (!(passIn.BackColor.IsEmpty) && !passIn.BackColor.Equals(System.Drawing.Color.Transparent))
									{
										this.BackColor = passIn.BackColor;
									}
								}
							
								continue;

							case 1:
								if (
									this.BorderColor.IsEmpty || this.BorderColor.Equals(System.Drawing.Color.Transparent))
								{
									if (!(passIn.BorderColor.IsEmpty) && !passIn.BorderColor.Equals(System.Drawing.Color.Transparent))
									{
										this.BorderColor = passIn.BorderColor;
									}
								}
								continue;

							case 2:
								if (this.BorderStyle == BorderStyle.NotSet)
								{
									if (passIn.BorderStyle != BorderStyle.NotSet)
										this.BorderStyle = passIn.BorderStyle;
								}
								continue;

							case 3:
								if (this.BorderWidth == Unit.Empty)
								{
									if (passIn.BorderWidth != Unit.Empty)
										this.BorderWidth = passIn.BorderWidth;
								}
								continue;

							// "font" merges the name, size and every flag. Bold, italic, overline,
							// strikeout and underline can only be switched on here, never off.
							case 4:
								if (!((this.Font.Name != null) && (this.Font.Name.Length != 0)))
								{
									if ((passIn.Font.Name != null) && (passIn.Font.Name.Length > 0))
									{
										this.Font.Name = passIn.Font.Name;
									}
								}
								if (this.Font.Bold == false)
								{
									if (passIn.Font.Bold == true)
									{
										this.Font.Bold = passIn.Font.Bold;
									}
								}
								if (this.Font.Italic == false)
								{
									if (passIn.Font.Italic == true)
									{
										this.Font.Italic = passIn.Font.Italic;
									}
								}
								if (this.Font.Overline == false)
								{
									if (passIn.Font.Overline == true)
									{
										this.Font.Overline = passIn.Font.Overline;
									}
								}
								if (this.Font.Size.IsEmpty)
								{
									if (!passIn.Font.Size.IsEmpty)
									{
										this.Font.Size = passIn.Font.Size;
									}
								}
								if (this.Font.Strikeout == false)
								{
									if (passIn.Font.Strikeout == true)
									{
										this.Font.Strikeout = passIn.Font.Strikeout;
									}
								}
								if (this.Font.Underline == false)
								{
									if (passIn.Font.Underline == true)
									{
										this.Font.Underline = passIn.Font.Underline;
									}
								}
								continue;

							case 5:
								if (!((this.Font.Name != null) && (this.Font.Name.Length != 0)))
								{
									if ((passIn.Font.Name != null) && (passIn.Font.Name.Length > 0))
									{
										this.Font.Name = passIn.Font.Name;
									}
								}
								continue;

							case 6:
								if (this.Font.Bold == false)
								{
									if (passIn.Font.Bold == true)
									{
										this.Font.Bold = passIn.Font.Bold;
									}
								}
								continue;

							case 7:
								if (this.Font.Italic == false)
								{
									if (passIn.Font.Italic == true)
									{
										this.Font.Italic = passIn.Font.Italic;
									}
								}
								continue;

							case 8:
								// "text-decoration" covers the overline, strikeout and underline
								// flags together.
								if (this.Font.Overline == false)
								{
									if (passIn.Font.Overline == true)
									{
										this.Font.Overline = passIn.Font.Overline;
									}
								}
								if (this.Font.Strikeout == false)
								{
									if (passIn.Font.Strikeout == true)
									{
										this.Font.Strikeout = passIn.Font.Strikeout;
									}
								}
								if (this.Font.Underline == false)
								{
									if (passIn.Font.Underline == true)
									{
										this.Font.Underline = passIn.Font.Underline;
									}
								}
								continue;

							case 9:
								if (this.Font.Size.IsEmpty)
								{
									if (!passIn.Font.Size.IsEmpty)
									{
										this.Font.Size = passIn.Font.Size;
									}
								}
								continue;

							case 10:
								if (
									this.ForeColor.IsEmpty || this.ForeColor.Equals(System.Drawing.Color.Transparent))
								{
									if (!(passIn.ForeColor.IsEmpty) && !passIn.ForeColor.Equals(System.Drawing.Color.Transparent))
									{
										this.ForeColor = passIn.ForeColor;
									}
								}
								continue;

							case 11:
								if (this.Width == Unit.Empty)
								{
									if (passIn.Width != Unit.Empty)
										this.Width = passIn.Width;
								}
								continue;

							case 12:
								if (this.Height == Unit.Empty)
								{
									if (passIn.Height != Unit.Empty)
										this.Height = passIn.Height;
								}
								continue;

							case 13:
								// Margin and padding are copied as whole values, and only when
								// this style's value is empty and passIn's is not.
								if (this.Margin.IsEmpty())
								{
									if (!passIn.Margin.IsEmpty())
									{
										this.Margin = passIn.Margin;
									}
								}
								continue;

							case 14:
								if (this.Padding.IsEmpty())
								{
									if (!passIn.Padding.IsEmpty())
									{
										this.Padding = passIn.Padding;
									}
								}
								continue;

							case 15:
								if (this.Cursor == WebGridCursor.NotSet)
								{
									if (passIn.Cursor != WebGridCursor.NotSet)
									{
										this.Cursor = passIn.Cursor;
									}
								}
								continue;

							case 16:
								if (!((this.BackgroundImage != null) && (this.BackgroundImage.Length != 0)))
								{
									if ((passIn.BackgroundImage != null) && (passIn.BackgroundImage.Length > 0))
									{
										this.BackgroundImage = passIn.BackgroundImage;
									}
								}
								continue;

							case 17:
								if (this.HorizontalAlign == HorizontalAlign.NotSet)
								{
									if (passIn.HorizontalAlign != HorizontalAlign.NotSet)
									{
										this.HorizontalAlign = passIn.HorizontalAlign;
									}
								}
								continue;

							case 18:
								if (this.VerticalAlign == VerticalAlign.NotSet)
								{
									if (passIn.VerticalAlign != VerticalAlign.NotSet)
									{
										this.VerticalAlign = passIn.VerticalAlign;
									}
								}
								continue;

							// The default for Wrap is true, so merging can only change it from
							// true to false.
							case 19:
								if (this.Wrap)
								{
									if (!passIn.Wrap)
									{
										this.Wrap = passIn.Wrap;
									}
								}
								continue;
						}
					}
				}
				// Reached once for every unrecognised or null segment. CustomRules is copied only
				// while this style's rules are null or empty, so the first copy wins and later
				// passes leave it alone.
				if ((this.CustomRules == null) || (this.CustomRules == ""))
				{
					if (passIn.CustomRules != null)
					{
						this.CustomRules = passIn.CustomRules;
					}
				}
			}
			// Runs once after the loop, whatever the list holds. Classes are appended rather than
			// filled in only when unset. For example, "a" merged with "b" becomes "a b".
			if (passIn.CssClass != "")
			{
				if (this.CssClass == "")
				{
					this.CssClass = passIn.CssClass;
				}
				else
				{
					this.CssClass += " " + passIn.CssClass;
				}
			}
		}
	}
}
