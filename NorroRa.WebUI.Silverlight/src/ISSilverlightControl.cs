/*
 * Serves as an abstract base for web controls that host Silverlight. It adds a custom font source
 * URL and hides a set of inherited styling, theming and accessibility properties from the property
 * grid and from designer serialization, while still passing each one through to the base class.
 * Two virtual helpers load a XAML file by virtual path and return either the whole document or the
 * first element with a given tag as a string. Both helpers read Page.Server, so a non-empty file
 * name needs the control to be placed on a page.
 */
using System;
using System.Web.UI;
using System.Web;
using System.Web.UI.WebControls;

using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using System.Drawing;

using NorroRa.Serialization;
using System.Xml;

namespace NorroRa.WebUI.Silverlight
{
	[Serializable]
	[BinarySerializable]
	public abstract class ISSilverlightControl : NorroRaControl
    {
		#region Variables
		private const string defaultCustomFontSource = "";

		private string _customFontSource = defaultCustomFontSource;
		#endregion

		#region Constructors
		public ISSilverlightControl() : base()
		{
		}

		public ISSilverlightControl(string id) : base(id)
		{
		}
		#endregion

		#region Serialization/DeSerialization
		protected ISSilverlightControl(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
        }
		#endregion

		#region Properties
		[DefaultValue(defaultCustomFontSource)]
		[Category("Resources")]
		[Description("Gets or sets a the url of the custom font source. The source can be a *.ttf file or a zip file containing several *.ttf files")]
		[UrlProperty]
		[Editor("System.Web.UI.Design.UrlEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(System.Drawing.Design.UITypeEditor))]
		[BinarySerializable]
		[XmlSerializable]
		[NotifyParentProperty(true)]
		public string CustomFontSource
		{
			get { return _customFontSource; }
			set { _customFontSource = value; }
		}
		#endregion		

		#region Hidden virtual properties
		/// <summary>
		/// These overrides only change designer visibility. Each getter and setter delegates to the
		/// base, so values set in code behave exactly as they do on the base control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string AccessKey
		{
			get
			{
				return base.AccessKey;
			}
			set
			{
				base.AccessKey = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override bool EnableManagedTheming
		{
			get
			{
				return base.EnableManagedTheming;
			}
			set
			{
				base.EnableManagedTheming = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override bool EnableTheming
		{
			get
			{
				return base.EnableTheming;
			}
			set
			{
				base.EnableTheming = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string SkinID
		{
			get
			{
				return base.SkinID;
			}
			set
			{
				base.SkinID = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override short TabIndex
		{
			get
			{
				return base.TabIndex;
			}
			set
			{
				base.TabIndex = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string ToolTip
		{
			get
			{
				return base.ToolTip;
			}
			set
			{
				base.ToolTip = value;
			}
		}

		#region Hidden properties added for Visual SIlverlight Designer support
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]		
		public override System.Drawing.Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override System.Drawing.Color BorderColor
		{
			get
			{
				return base.BorderColor;
			}
			set
			{
				base.BorderColor = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				base.BorderStyle = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override Unit BorderWidth
		{
			get
			{
				return base.BorderWidth;
			}
			set
			{
				base.BorderWidth = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override string CssClass
		{
			get
			{
				return base.CssClass;
			}
			set
			{
				base.CssClass = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override FontInfo Font
		{
			get
			{
				return base.Font;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public override System.Drawing.Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}
		#endregion
		#endregion

		#region Methods
		public virtual string GetXamlString(string fileName)
		{
			// A null or empty name returns string.Empty without reading Page, so this case works
			// even before the control is on a page.
			if (!string.IsNullOrEmpty(fileName))
			{
				XmlDocument doc = new XmlDocument();
				// With a null resolver, the loader does not fetch external resources such as DTDs
				// or external entities referenced by the file.
				doc.XmlResolver = null;

				// MapPath converts the virtual path into a physical file path. Load throws if the
				// file is missing or its XML is malformed.
				doc.Load(Page.Server.MapPath(fileName));

				// InnerXml returns the markup of the whole document, including any XML
				// declaration.
				return doc.InnerXml;
			}

			return string.Empty;
		}

		public virtual string GetXamlString(string fileName, string tagName)
		{
			if (!string.IsNullOrEmpty(fileName))
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;

				doc.Load(Page.Server.MapPath(fileName));
				// Only the first element whose name matches tagName is returned, with its own tags
				// and content. If no element matches, the indexer yields null and reading OuterXml
				// throws.
				string element = doc.GetElementsByTagName(tagName)[0].OuterXml;				
			
				return element;
			}
			return string.Empty;
		}
		#endregion
	}
}
