using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace NorroRa.WebUI.WebGrid
{
	/// <summary>
	///      Represents an object used to extablish the language using to show messages inside the grid.
	/// </summary>
	[Serializable()]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	[Description("")]
	public partial class TextSettings : ISerializable
	{
		/// <summary>
		/// Virtual path that acts as both the default and the marker for "not overridden".
		/// </summary>
		private const string cLocalizationFolder	= "/CommonLibrary/WebGrid/V3_5_5000/Localization/";
		private const LanguageMode cLanguage		= LanguageMode.UseDefault;
		private const string cUseLanguage			= "";

		/// <summary>
		/// Must be assigned by the owning grid before LocalizationFolder or TextItems are read.
		/// </summary>
		internal WebGrid _Grid = null;
		internal string localizationFolder = cLocalizationFolder;
		internal LanguageMode language	=	cLanguage;
		internal string useLanguage = cUseLanguage;
		internal WebGridTextItemCollection textItems = null;
		
		/// <summary>
		///		Initializes a new instance of the <see cref="TextSettings"/> class.
		/// </summary>	
		public TextSettings()
		{
		}

		#region Public Members

		/// <summary>
		///		Specifies the virtual path used to locate the text file for calling culture.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(cLocalizationFolder)]
		[Description("")]
		public string LocalizationFolder
		{
			get
			{
				// An explicitly set folder takes priority over the LocalizationDirectory
				// application setting.
				if (localizationFolder != cLocalizationFolder)
					return localizationFolder;
				// The application setting is skipped in design mode, so the designer always shows
				// either the stored value or the default.
				if (!_Grid.DesignMode)
				{
					string str = _Grid.GetAppSetting("LocalizationDirectory");
					// An empty or unset application setting falls back to the default folder.
					if (str != "")
						return str;
				}
				return localizationFolder;
			}
			set{localizationFolder = value;}
		}
		
		/// <summary>
		///		Specifies the language used to draw the messages inside the Grid.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue(cLanguage)]
		[Description("")]
		public LanguageMode Language
		{
			get{return language;}
			set{language = value;}
		}

		/// <summary>
		///		Specifies the language culture is use as source datetime to format Date/Time values.
		/// </summary>
		/// <remarks>A valid Culture language text is required, like "en-US". If not specified (default value) the server default culture datetime info is used.</remarks>
		[NotifyParentProperty(true)]
		[DefaultValue(cUseLanguage)]
		[Description("")]
		public string UseLanguage
		{
			get{return useLanguage;}
			set{useLanguage = value;}
		}

		/// <summary>
		///		Gets a collection of TextItem objects providing replacable Text strings used in WebGrid. It is intended to be used by advanced users.
		/// </summary>
		[NotifyParentProperty(true)]
		[Description("")]
		[DefaultValue(null)]
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public WebGridTextItemCollection TextItems
		{
			get
			{
				if (textItems==null)
				{
					// Created on first access, so this getter never returns null.
					textItems = new WebGridTextItemCollection();
				}
				// Attaches the grid only when no grid is set yet, so an existing link is never
				// overwritten.
				if (textItems.grid == null)
					textItems.grid = _Grid;
				return textItems;
			}
		}
	
		internal void SetTextItems(WebGridTextItemCollection items)
		{
			textItems = items;
		}
		#endregion // Public Members

		#region Overrides
		/// <summary>
		///		Returns a System.String which represents the current state of this object.
		/// </summary>
		public override string ToString()
		{
			return "";
		}

		/// <summary>
		///		Initia all values to the default ones.
		/// </summary>
		public void Reset()
		{
			localizationFolder	= cLocalizationFolder;
			language			= cLanguage;
			useLanguage		= cUseLanguage;
		}
		#endregion // Overrides

		#region IClonable Members
		/// <summary>
		///		Copy this object.
		/// </summary>
		public void Clone()
		{
			// The copy is discarded, so Clone leaves the caller with nothing.
			TextSettings objCopy = new TextSettings();
			objCopy.CopyFrom(this);
		}

		/// <summary>
		///		Copy a <see cref="TextSettings"/> to this object.
		/// </summary>
		public void CopyFrom(TextSettings objSource)
		{
			// LocalizationFolder is not copied here, unlike in CopyFromSerializable.
			this.language = objSource.Language;
			this.useLanguage = objSource.UseLanguage;
			// Reads the field rather than the property, so a source that has no items does not get
			// an empty collection created for it.
			if (objSource.textItems != null)
				TextItems.CopyFrom(objSource.TextItems);
		}

		/// <summary>
		///		Copy the deserialized <see cref="TextSettings"/> to this object.
		/// </summary>
		public void CopyFromSerializable(TextSettings objSource)
		{
			// This reads the property, so a folder that comes from the application setting also
			// counts as non-default and gets stored.
			if (objSource.LocalizationFolder != cLocalizationFolder)
				localizationFolder = objSource.LocalizationFolder;
			if (objSource.Language != cLanguage)
				this.language = objSource.Language;
			if (objSource.UseLanguage != cUseLanguage)
				this.useLanguage = objSource.UseLanguage;
		}
		#endregion // IClonable Members

		#region ISerializable Members
		/// <summary>
		///		Populate a <see cref="SerializationInfo"/> with the data needed to serialize the target object.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AssemblyName = "NorroRa.WebUI.WebGrid";
			if (ShouldSerializeLocalizationFolder())
			{
				info.AddValue("LocalizationFolder", this.LocalizationFolder);
			}
			if (ShouldSerializeLanguage())
			{
				info.AddValue("Language", this.Language);
			}
			if (ShouldSerializeUseLanguage())
			{
				info.AddValue("UseLanguage", this.UseLanguage);
			}
			if (ShouldSerializeTextItems())
			{
				info.AddValue("TextItems", this.TextItems);
			}
		}

		/// <summary>
		///		Initializes a new instance of the <see cref="TextSettings"/> class with serialized data.
		/// </summary>
		protected TextSettings(SerializationInfo info, StreamingContext context)
		{
			// There is no Reset call here; fields left out of the stream keep their initializer
			// values, and those values are the same defaults.
			foreach (SerializationEntry serEntry in info)
			{
				switch (serEntry.Name)
				{
					// The value goes through the setter; the getter is not used here, so _Grid
					// being null does not fail at this point.
					case "LocalizationFolder": { this.LocalizationFolder = (string) serEntry.Value; break;}
					case "Language": { this.Language = (LanguageMode) serEntry.Value; break;}
					case "UseLanguage": { this.UseLanguage = (string) serEntry.Value; break;}
					case "TextItems": { this.SetTextItems((WebGridTextItemCollection)serEntry.Value); break;}
				}
			}
		}
		#endregion // ISerializable Members

		#region Internal Members
		internal bool IsModified()
		{
			if (ShouldSerializeLocalizationFolder())
				return true;
			if (ShouldSerializeLanguage())
				return true;
			if (ShouldSerializeUseLanguage())
				return true;
			if (ShouldSerializeTextItems())
				return true;
			return false;
		}

		#region ShouldSerializeMethods
		/// <exclude/>
		protected bool ShouldSerializeLocalizationFolder()
		{
			// The getter used here dereferences _Grid when the folder is left at its default, so
			// _Grid must already be set.
			if (this.LocalizationFolder != cLocalizationFolder)
				return true;
			return false;
		}

		/// <exclude/>
		protected bool ShouldSerializeLanguage()
		{
			if (this.Language != cLanguage)
				return true;
			return false;
		}

		/// <exclude/>
		protected bool ShouldSerializeUseLanguage()
		{
			if (this.UseLanguage != cUseLanguage)
				return true;
			return false;
		}

		/// <exclude/>
		protected bool ShouldSerializeTextItems()
		{
			// The TextItems getter never returns null, so this always returns true, and IsModified
			// is always true as well.
			if (this.TextItems != null)
				return true;
			return false;
		}
		#endregion // ShouldSerializeMethods
		#endregion // Internal Members
	}
}
