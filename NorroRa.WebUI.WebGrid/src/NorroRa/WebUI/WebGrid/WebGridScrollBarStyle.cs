/*
 * Holds eight optional scroll bar colors for the grid, where Color.Empty means a color is not set.
 * That empty marker drives the rest of the class: IsEmpty and the Has* checks test for it,
 * GetObjectData writes only set colors as ARGB integers, and the protected constructor restores
 * whichever entries are present. CopyFrom mirrors every color of a source, empty ones included,
 * while CopyFromSerializable only layers the set colors of a source over the current values. The
 * attributes let ASP.NET persist the object as an inner property and let the designer report
 * changes to the owning control.
 */
using System;
using System.Drawing;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.ComponentModel;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Scroll bar colors of the grid.
	/// </summary>
	[Serializable()]
	[System.Web.UI.PersistenceMode(System.Web.UI.PersistenceMode.InnerProperty)]	
	[System.ComponentModel.DescriptionAttribute("")]	
	public class WebGridScrollBarStyle:ISerializable
	{
		/// <summary>
		/// All colors start as Color.Empty, so a new instance is empty; the protected constructor
		/// further down is the one used when deserializing.
		/// </summary>
		public WebGridScrollBarStyle()		
		{
		}

		/// <summary>
		/// The DefaultValue of "" converts to Color.Empty, matching the field initializer, so the
		/// designer treats an unset color as the default; NotifyParentProperty(true) makes a change
		/// here mark the owning property as changed. The other seven colors use the same pair of
		/// attributes.
		/// </summary>
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "")]
		[System.ComponentModel.DescriptionAttribute("")]	
		
		public System.Drawing.Color LightColor 
		{ 
			get { return _lightColor;} 
			set { _lightColor=value;}
		} 
		private System.Drawing.Color _lightColor=System.Drawing.Color.Empty;

		[System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "")]
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]	

		public System.Drawing.Color ArrowColor 
		{ 
			get { return _arrowColor;} 
			set { _arrowColor=value;}
		} 
		private System.Drawing.Color _arrowColor=System.Drawing.Color.Empty;

		[System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "")]
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]	

		public System.Drawing.Color BaseColor 
		{ 
			get { return _baseColor;} 
			set { _baseColor=value;}
		} 
		private System.Drawing.Color _baseColor=System.Drawing.Color.Empty;

		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "")]
		[System.ComponentModel.DescriptionAttribute("")]	

		public System.Drawing.Color DarkShadowColor 
		{ 
			get { return _darkShadowColor;} 
			set { _darkShadowColor=value;}
		} 
		private System.Drawing.Color _darkShadowColor=System.Drawing.Color.Empty;

		[System.ComponentModel.DescriptionAttribute("")]	
		[System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "")]
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		public System.Drawing.Color FaceColor 
		{ 
			get { return _faceColor;} 
			set { _faceColor=value;}
		} 
		private System.Drawing.Color _faceColor=System.Drawing.Color.Empty;

		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]	
		[System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "")]

		public System.Drawing.Color HighlightColor 
		{ 
			get { return _highlightColor;} 
			set { _highlightColor=value;}
		} 
		private System.Drawing.Color _highlightColor=System.Drawing.Color.Empty;

		[System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "")]
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		[System.ComponentModel.DescriptionAttribute("")]	

		public System.Drawing.Color ShadowColor 
		{ 
			get { return _shadowColor;} 
			set { _shadowColor=value;}
		} 
		private System.Drawing.Color _shadowColor=System.Drawing.Color.Empty;

		[System.ComponentModel.DescriptionAttribute("")]	
		[System.ComponentModel.DefaultValueAttribute(typeof(System.Drawing.Color), "")]
		[System.ComponentModel.NotifyParentPropertyAttribute(true)]
		public System.Drawing.Color TrackColor 
		{ 
			get { return _trackColor;} 
			set { _trackColor=value;}
		} 
		private System.Drawing.Color _trackColor=System.Drawing.Color.Empty;

		public override string ToString() 
		{
			return "";
		}

		/// <summary>
		/// After Reset, IsEmpty returns true and GetObjectData adds no color entries.
		/// </summary>
		public void Reset() 
		{
			_lightColor = System.Drawing.Color.Empty;
			_arrowColor = System.Drawing.Color.Empty;
			_baseColor = System.Drawing.Color.Empty;
			_darkShadowColor = System.Drawing.Color.Empty;
			_faceColor = System.Drawing.Color.Empty;
			_highlightColor = System.Drawing.Color.Empty;
			_shadowColor = System.Drawing.Color.Empty;
			_trackColor = System.Drawing.Color.Empty;
		}
		public void Clone() 
		{
			WebGridScrollBarStyle objClone = 	new WebGridScrollBarStyle();
			objClone.CopyFrom(this);
		}
		/// <summary>
		/// Copies all eight colors, including empty ones, so afterwards this instance matches the
		/// source exactly; a null source throws a NullReferenceException at the first assignment.
		/// </summary>
		public void CopyFrom(WebGridScrollBarStyle objSource) 
		{
			_lightColor	=	objSource.LightColor;
			_arrowColor	=	objSource.ArrowColor;
			_baseColor	=	objSource.BaseColor;
			_darkShadowColor	=	objSource.DarkShadowColor;
			_faceColor	=	objSource.FaceColor;
			_highlightColor	=	objSource.HighlightColor;
			_shadowColor	=	objSource.ShadowColor;
			_trackColor	=	objSource.TrackColor;
		}
		/// <summary>
		/// Returns true only when all eight colors are Color.Empty; a single set color makes it
		/// false, so it is always the negation of ShouldSerializeAllProperties.
		/// </summary>
		public bool IsEmpty() 
		{
			if (!_lightColor.IsEmpty || !_arrowColor.IsEmpty || !_baseColor.IsEmpty || !_darkShadowColor.IsEmpty || !_faceColor.IsEmpty || !_highlightColor.IsEmpty || !_shadowColor.IsEmpty || !_trackColor.IsEmpty)
				return false;
			else
				return true;
		}
		/// <summary>
		/// Merges rather than copies: only colors set on the source overwrite this instance. For
		/// example, with this FaceColor Red and a source with FaceColor Empty and TrackColor Blue,
		/// FaceColor stays Red and TrackColor becomes Blue.
		/// </summary>
		public void CopyFromSerializable(WebGridScrollBarStyle objSource) 
		{
			if (!objSource.LightColor.IsEmpty) LightColor=objSource.LightColor;
			if (!objSource.ArrowColor.IsEmpty) ArrowColor=objSource.ArrowColor;			
			if (!objSource.BaseColor.IsEmpty) BaseColor=objSource.BaseColor;
			if (!objSource.DarkShadowColor.IsEmpty) this.DarkShadowColor=objSource.DarkShadowColor;
			if (!objSource.FaceColor.IsEmpty) this.FaceColor=objSource.FaceColor;
			if (!objSource.HighlightColor.IsEmpty) this.HighlightColor=objSource.HighlightColor;
			if (!objSource.ShadowColor.IsEmpty) this.ShadowColor=objSource.ShadowColor;
			if (!objSource.TrackColor.IsEmpty) TrackColor=objSource.TrackColor;
		}
			
		#region ISerializable Members

		/// <summary>
		/// Stores each set color under its property name and skips empty ones, so the stream holds
		/// only what was actually assigned. AssemblyName records the assembly used to find the type
		/// when the data is read back.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName="NorroRa.WebUI.WebGrid";
			// ToArgb packs alpha, red, green and blue into one int, so opaque red is written as
			// -65536; a named color comes back with the same ARGB value but is no longer a named
			// color.
			if (HasLightColor()) info.AddValue("LightColor",LightColor.ToArgb());
			if (HasArrowColor()) info.AddValue("ArrowColor",ArrowColor.ToArgb());
			if (HasBaseColor()) info.AddValue("BaseColor",BaseColor.ToArgb());
			if (HasDarkShadowColor()) info.AddValue("DarkShadowColor",DarkShadowColor.ToArgb());
			if (HasFaceColor()) info.AddValue("FaceColor",FaceColor.ToArgb());
			if (HasHighlightColor()) info.AddValue("HighlightColor",HighlightColor.ToArgb());
			if (HasShadowColor()) info.AddValue("ShadowColor",ShadowColor.ToArgb());
			if (HasTrackColor()) info.AddValue("TrackColor",TrackColor.ToArgb());
		}

		/// <summary>
		/// Walks whatever entries exist instead of reading each name in turn, because empty colors
		/// were never written; a missing name leaves that color Empty and an unknown name is
		/// ignored. Each value must be a boxed int, or the cast throws InvalidCastException.
		/// </summary>
		protected WebGridScrollBarStyle(SerializationInfo info, StreamingContext context) 
		{
			SerializationInfoEnumerator enumerator = info.GetEnumerator();
			while (enumerator.MoveNext()) 
			{
				SerializationEntry serEntry = enumerator.Current;
				switch (serEntry.Name) 
				{
					case "LightColor":
						// FromArgb never yields Color.Empty, even for 0 (transparent black), so
						// every restored color counts as set.
						LightColor = System.Drawing.Color.FromArgb((int)serEntry.Value);
						break;
					case "ArrowColor":
						ArrowColor = System.Drawing.Color.FromArgb((int)serEntry.Value);
						break;
					case "BaseColor":
						BaseColor = System.Drawing.Color.FromArgb((int)serEntry.Value);
						break;
					case "DarkShadowColor":
						DarkShadowColor = System.Drawing.Color.FromArgb((int)serEntry.Value);
						break;
					case "FaceColor":
						FaceColor = System.Drawing.Color.FromArgb((int)serEntry.Value);
						break;
					case "HighlightColor":
						HighlightColor = System.Drawing.Color.FromArgb((int)serEntry.Value);
						break;
					case "ShadowColor":
						ShadowColor = System.Drawing.Color.FromArgb((int)serEntry.Value);
						break;
					case "TrackColor":
						TrackColor = System.Drawing.Color.FromArgb((int)serEntry.Value);
						break;
				} // end switch
			} // end while
		}
		#endregion

		/// <summary>
		/// True when at least one color is set, which is exactly when GetObjectData adds at least
		/// one color entry.
		/// </summary>
		internal bool ShouldSerializeAllProperties() 
		{
			if (HasLightColor() || HasArrowColor() || HasBaseColor() || HasDarkShadowColor() || HasFaceColor() || HasHighlightColor() || HasShadowColor() || HasTrackColor()) return true;
			return false;
		}

		/// <summary>
		/// Each Has* check reads the public property rather than the field and is true when that
		/// color is not Color.Empty; GetObjectData and ShouldSerializeAllProperties both rely on
		/// these checks.
		/// </summary>
		protected bool HasLightColor() 
		{
			return !LightColor.IsEmpty;
		}
		protected bool HasArrowColor() 
		{
			return !ArrowColor.IsEmpty;		
		}
		protected bool HasBaseColor() 
		{
			return !BaseColor.IsEmpty;		
		}
		protected bool HasDarkShadowColor() 
		{
			return !DarkShadowColor.IsEmpty;					
		}
		protected bool HasFaceColor() 
		{
			return !this.FaceColor.IsEmpty;					
		}
		protected bool HasHighlightColor() 
		{
			return !HighlightColor.IsEmpty;								
		}
		protected bool HasShadowColor() 
		{
			return !ShadowColor.IsEmpty;								
		}
		protected bool HasTrackColor() 
		{
			return !TrackColor.IsEmpty;								
		}
	}
}
