/*
 * Holds the border style, width and colour used for the focused row, and serializes them by hand.
 * Only values that differ from their defaults are written: style as its enum name, width as its
 * Unit string and colour as an ARGB integer. The deserializing constructor starts from the
 * defaults and applies whichever of those entries it finds. The ShouldSerialize checks decide both
 * what GetObjectData writes and whether the style has anything to persist.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Web;
using System.Web.Caching;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.SessionState;
using System.Reflection;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Descrizione di riepilogo per FocusStyle.
	/// </summary>
	[
	Serializable(),
	PersistenceMode(PersistenceMode.InnerProperty),
	Description("")
	]
	public class FocusStyle : System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// NotSet and the Empty values mean "not set"; they are never written during serialization.
		/// </summary>
		private System.Web.UI.WebControls.BorderStyle borderStyle = System.Web.UI.WebControls.BorderStyle.NotSet;
		private Unit borderWidth = Unit.Empty;
		private Color borderColor = Color.Empty;
		public FocusStyle()
		{
		}

		[
		Description("Gets or sets the borderstyle of the focused row."),
		DefaultValue(System.Web.UI.WebControls.BorderStyle.NotSet),
		NotifyParentProperty(true)
		]
		public System.Web.UI.WebControls.BorderStyle BorderStyle
		{
			get
			{
				return borderStyle;
			}
			set
			{
				borderStyle = value;
			}
		}
		[
		Description("Gets or sets the borderwidth of the focused row."),
		NotifyParentProperty(true),
		DefaultValue(typeof(Unit), "")
		]
		public Unit BorderWidth
		{
			get
			{
				return borderWidth;
			}
			set
			{
				borderWidth = value;
			}
		}
		[
		Description("Gets or sets the border's color of the focused row."),
		DefaultValue(typeof(Color), ""),
		NotifyParentProperty(true)
		]
		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; }
		}
		public override string ToString()
		{
			return "";
		}
		public void Clone()
		{
			FocusStyle style = new FocusStyle();
			style.CopyFrom(this);
		}
		public void CopyFrom(FocusStyle objSource)
		{		
			borderStyle = objSource.BorderStyle;
			borderWidth = objSource.BorderWidth;
			borderColor = objSource.BorderColor;
		} 
		
		/// <summary>
		/// Copies selectively: style only when it is Dotted, width unless its string form is "1px"
		/// (for example 2px is copied and 1px leaves the current width), colour unless its string
		/// form is "Silver".
		/// </summary>
		public void CopyFromSerializable(FocusStyle objSource)
		{	
			switch(objSource.BorderStyle.ToString())
			{
				case "Dotted":
					borderStyle = objSource.BorderStyle;
					break;
			}

			if ( objSource.BorderWidth.ToString() != "1px" )
			{
				borderWidth = objSource.BorderWidth; 
			}

			if (objSource.BorderColor.ToString() != "Silver")
			{
				borderColor = objSource.BorderColor;
			}
		}

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Ties the serialized data to this assembly name, so it is resolved there when read
			// back.
			info.AssemblyName = "NorroRa.WebUI.WebGrid";

			if (ShouldSerializeBorderStyle())
			{
				// Written as the enum name so Enum.Parse in the deserializing constructor can read
				// it back.
				info.AddValue("BorderStyle", this.BorderStyle.ToString());
			}

			if (ShouldSerializeBorderWidth())
			{
				info.AddValue("BorderWidth", this.BorderWidth.ToString());
			}
			if (ShouldSerializeBorderColor())
			{	
				// Stored as an int; the constructor casts the entry back to int before
				// Color.FromArgb.
				info.AddValue("BorderColor", this.BorderColor.ToArgb());
			}
		} 
		
		protected FocusStyle(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{		
			// Defaults are set first so any entry missing from the data leaves its value unset.
			borderStyle = System.Web.UI.WebControls.BorderStyle.NotSet;
			borderWidth = Unit.Empty;
			borderColor = Color.Empty;

			System.Runtime.Serialization.SerializationEntry serializedValue;
			System.Runtime.Serialization.SerializationInfoEnumerator serEnum = info.GetEnumerator();

			while (serEnum.MoveNext())
			{
				serializedValue = serEnum.Current;

				// Entries with any other name are skipped.
				switch (serializedValue.Name)
				{
					case "BorderStyle" :

						this.BorderStyle = (System.Web.UI.WebControls.BorderStyle) System.Enum.Parse(typeof(System.Web.UI.WebControls.BorderStyle), serializedValue.Value.ToString());					
						break;
					case "BorderWidth" :					

						Unit objUnit = new Unit(serializedValue.Value.ToString());
						this.BorderWidth = objUnit;
						break;
					case "BorderColor" :

						Color objColor;						
						objColor = Color.FromArgb((int) serializedValue.Value);
						this.BorderColor = objColor;
						break;
				}
			}
		} 

		/// <summary>
		/// True when at least one border value is not its default, meaning there is something to
		/// persist.
		/// </summary>
		/// <summary>
		/// Clears the border settings back to their defaults.
		/// </summary>
		public void Reset()
		{
			borderStyle = System.Web.UI.WebControls.BorderStyle.NotSet;
			borderWidth = Unit.Empty;
			borderColor = Color.Empty;
		}

		/// <summary>
		/// True as soon as any one of the three values differs from its default.
		/// </summary>
		internal bool ShouldSerialize() 
		{
			if (ShouldSerializeBorderStyle()) 
			{
				return true;
			}
			if (ShouldSerializeBorderWidth()) 
			{
				return true;
			}
			if (ShouldSerializeBorderColor()) 
			{
				return true;
			}
			return false;
		}
		protected bool ShouldSerializeBorderStyle() 
		{
			// Compares the enum's name, so only NotSet counts as unset.
			return this.BorderStyle.ToString() != "NotSet";
		}
		protected bool ShouldSerializeBorderWidth() 
		{
			return !BorderWidth.IsEmpty;
		}
		protected bool ShouldSerializeBorderColor() 
		{
			return !BorderColor.IsEmpty;
		}

	}

}
