/*
 * Holds the display settings of a column set (header visibility, row count, and grid line kind,
 * color and style) and persists only values that differ from their defaults. Each property has a
 * ShouldSerialize check against its default. GetObjectData writes just the differing values, and
 * the deserialization constructor reads back whatever entries exist, leaving the rest at their
 * field initializers. CopyFrom copies every value, while CopyFromSerializable copies only
 * non-default ones, so it can lay one set over another without wiping values already set.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Drawing;
using System.Drawing.Design;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	/// Specifies how the column set is shown
	/// </summary>
	[Serializable]
	[PersistenceMode(PersistenceMode.InnerProperty)]

	[Description("")]
	public class ColumnSetSettings : ISerializable
	{		
		/// <summary>
		/// Internal, so code elsewhere in the assembly can reach it directly. Its starting value
		/// must stay in step with DefaultShowHeaders, the DefaultValue attribute and Reset.
		/// </summary>
		internal ColumnVisibility				ShowHeadersValue = ColumnVisibility.Default;
		// ShowHeaders
        private const ColumnVisibility			DefaultShowHeaders = ColumnVisibility.Default;
		/// <summary>
		/// Starts at 2, like DefaultRowCount, the DefaultValue attribute and Reset. These must
		/// change together, because ShouldSerializeRowCount decides what is persisted by comparing
		/// with DefaultRowCount.
		/// </summary>
		internal int							RowCountValue = 2;
		// RowCount
        private const int						DefaultRowCount = 2;
		internal GridLines						gridLines = GridLines.None;
		// GridLines
        private const GridLines					DefaultGridLines = GridLines.None;
		/// <summary>
		/// Color.Empty stands for "not set"; it is what the IsEmpty check detects.
		/// </summary>
		private Color							gridLineColor = System.Drawing.Color.Empty;
		// GridLineColor
		// There is no DefaultGridLineColor
		private BorderStyle						gridLineStyle = BorderStyle.NotSet;
		// GridLineStyle
		// There is no DefaultGridLineStyle


		public ColumnSetSettings()
		{
		}


		/// <summary>
		/// DefaultValue tells the designer which value counts as unchanged. NotifyParentProperty
		/// makes an edit here mark the owning property as changed.
		/// </summary>
		[DefaultValue(ColumnVisibility.Default)]

		[NotifyParentProperty(true)]
		[Description("")]
		public ColumnVisibility ShowHeaders
		{
			get
			{
				return ShowHeadersValue;
			}
			set
			{
				ShowHeadersValue = value;
			}
		}

		
		[DefaultValue(2)]

		[NotifyParentProperty(true)]
		[Description("")]
		public int RowCount
		{
			get
			{
				return RowCountValue;
			}
			set
			{
				RowCountValue = value;
			}
		}

		
		[DefaultValue(GridLines.None)]
		
		[NotifyParentProperty(true)]
		[Description("")]
		public GridLines GridLines
		{
			get
			{
				return gridLines;
			}
			set
			{
				gridLines = value;
			}
		}

		
		[DefaultValue(typeof(System.Drawing.Color), "")]

		[NotifyParentProperty(true)]
		[Description("")]
		public Color GridLineColor
		{
			get
			{
				return gridLineColor;
			}
			set
			{
				gridLineColor = value;
			}
		}

		
		[DefaultValue(typeof(BorderStyle), "NotSet")]

		[NotifyParentProperty(true)]
		[Description("")]
		public BorderStyle GridLineStyle
		{
			get
			{
				return gridLineStyle;
			}
			set
			{
				gridLineStyle = value;
			}
		}
		
		
		public override string ToString()
		{
			return "";
		}

		
		/// <summary>
		/// Reset the settings
		/// </summary>
		public void Reset()
		{
			// Restores the same values the field initializers give a new instance.
			this.ShowHeadersValue = ColumnVisibility.Default;
			this.RowCountValue = 2;
			this.gridLines = GridLines.None;
			this.gridLineColor = System.Drawing.Color.Empty;
			this.gridLineStyle = BorderStyle.NotSet;
		}
		
		
		public void Clone()
		{
			// Builds a default instance and overwrites all five settings from this one through
			// CopyFrom.
			ColumnSetSettings newColumnSetSettings = new ColumnSetSettings();
			
			newColumnSetSettings.CopyFrom(this);
		}
		
		
		/// <summary>
		/// Copies all five settings with no checks, defaults included, so the result matches the
		/// source. A null source throws NullReferenceException on the first read.
		/// </summary>
		public void CopyFrom(ColumnSetSettings objSource)
		{
			this.ShowHeadersValue = objSource.ShowHeaders;
			this.RowCountValue = objSource.RowCount;

			this.gridLines = objSource.GridLines;
			this.gridLineColor = objSource.GridLineColor;

			this.gridLineStyle = objSource.GridLineStyle;
		}
		

		public void CopyFromSerializable(ColumnSetSettings objSource)
		{
			// Each setting is copied only when the source holds a non-default value, so defaults
			// in the source never overwrite this instance. Example: if this RowCount is 5 and the
			// source has 2, 5 stays; if the source has 4, this becomes 4.
			if (objSource.ShowHeaders != ColumnVisibility.Default)
			{
				this.ShowHeadersValue = objSource.ShowHeaders;
			}
			if (objSource.RowCount != DefaultRowCount)
			{
				this.RowCountValue = objSource.RowCount;
			}

			if (objSource.GridLines != DefaultGridLines)
			{
				this.gridLines = objSource.GridLines;
			}

			// Only a color that was actually set is copied.
			if (!objSource.GridLineColor.IsEmpty)
			{
				this.gridLineColor = objSource.GridLineColor;
			}
			// NotSet is detected by the enum name, the same test ShouldSerializeGridLineStyle
			// uses.
			if (objSource.GridLineStyle.ToString() != "NotSet")
			{
				this.gridLineStyle = objSource.GridLineStyle;
			}
		}
		

		public void GetObjectData(SerializationInfo info, StreamingContext context) 
		{
			// Names the assembly for the serialized type, then adds one entry per setting that
			// differs from its default; a fresh instance adds no value entries.
			info.AssemblyName = "NorroRa.WebUI.WebGrid";

			if (this.ShouldSerializeShowHeaders()) 
			{
				info.AddValue("ShowHeaders", this.ShowHeaders);
			}

			if (this.ShouldSerializeRowCount()) 
			{
				info.AddValue("RowCount", this.RowCount);
			}

			if (this.ShouldSerializeGridLines()) 
			{
				info.AddValue("GridLines", this.GridLines);
			}

			if (this.ShouldSerializeGridLineColor()) 
			{
				// Stored as the 32-bit ARGB integer and rebuilt with Color.FromArgb in the
				// deserialization constructor.
				info.AddValue("GridLineColor", this.GridLineColor.ToArgb());
			}

			if (this.ShouldSerializeGridLineStyle()) 
			{
				info.AddValue("GridLineStyle", this.GridLineStyle.ToString());
			}

		}    


		/// <summary>
		/// Constructor for deserialization
		/// </summary>
		protected ColumnSetSettings(SerializationInfo info, StreamingContext context) 
		{
			// Walks the entries actually written instead of asking for each name, since
			// GetObjectData leaves defaults out and SerializationInfo throws when asked for a
			// missing name. Fields without an entry keep their initializer values.
			SerializationInfoEnumerator enumerator = info.GetEnumerator();

			while(enumerator.MoveNext())
			{
				SerializationEntry element = enumerator.Current;
				switch(string.IsInterned(element.Name))
				{							
					case "ShowHeaders":
						this.ShowHeaders = (ColumnVisibility)element.Value;
						break;

					case "RowCount":
						this.RowCount = (int)element.Value;
						break;

					case "GridLines":
						this.GridLines = (GridLines)element.Value;
						break;

					case "GridLineColor":
						this.GridLineColor = System.Drawing.Color.FromArgb((int)element.Value);
						break;

					case "GridLineStyle":
						// Accepts either the enum name, which is the form GetObjectData writes, or
						// a boxed BorderStyle value.
						if (element.Value is string)
						{
							this.GridLineStyle = (BorderStyle)Enum.Parse(typeof(BorderStyle), (string)element.Value);
						}
						else
						{
							this.GridLineStyle = (BorderStyle)element.Value;
						}
						break;
				}
			}
		}
		

		/// <summary>
		/// True when at least one setting differs from its default, using the same checks that
		/// decide what GetObjectData writes. False for a new or Reset instance.
		/// </summary>
		internal bool HaveSomethingSet()
		{
			if (this.ShouldSerializeShowHeaders()) return true;
			if (this.ShouldSerializeRowCount()) return true;
			if (this.ShouldSerializeGridLines()) return true;
			if (this.ShouldSerializeGridLineColor()) return true;
			if (this.ShouldSerializeGridLineStyle()) return true;

			return false;
		}


		/// <summary>
		/// The ShouldSerialize&lt;Property&gt; naming matches the designer's reflection-based
		/// convention. These methods also drive GetObjectData and HaveSomethingSet.
		/// </summary>
		protected bool ShouldSerializeShowHeaders()
		{
			return(this.ShowHeaders != ColumnVisibility.Default);
		}

		
		protected bool ShouldSerializeRowCount()
		{
			return(this.RowCount != DefaultRowCount);
		}

		
		protected bool ShouldSerializeGridLines()
		{
			return(this.gridLines != DefaultGridLines);
		}

		
		/// <summary>
		/// Uses Color.IsEmpty to decide whether a color was set.
		/// </summary>
		protected bool ShouldSerializeGridLineColor()
		{
			// There is no DefaultGridLineColor
			return(!this.GridLineColor.IsEmpty);
		}

		
		protected bool ShouldSerializeGridLineStyle()
		{
			// There is no DefaultGridLineStyle
			return(this.GridLineStyle.ToString() != "NotSet");
		}
	}
}
