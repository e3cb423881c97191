using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web.UI.WebControls;
using NorroRa.Serialization;

namespace NorroRa.WebUI
{
	/// <summary>
	/// Base of the suite's server controls: managed theming switch and binary save/restore of the
	/// runtime type's [BinarySerializable] properties.
	/// </summary>
	[Serializable]
	public class NorroRaControl : WebControl, ISerializable
	{
		private bool _enableManagedTheming = true;
		private string _installFolder;

		public NorroRaControl() : base()
		{
		}

		public NorroRaControl(string id) : base()
		{
			this.ID = id;
		}

		protected NorroRaControl(SerializationInfo info, StreamingContext context) : base()
		{
			for (Type type = this.GetType(); type != typeof(WebControl); type = type.BaseType)
				BinaryMemberSerializer.Restore(this, type, info);
		}

		public virtual bool EnableManagedTheming
		{
			get { return this._enableManagedTheming; }
			set { this._enableManagedTheming = value; }
		}

		/// <summary>
		/// Folder the suite is installed in; the component designer keeps the structures saved
		/// from a control under it. By default the folder of the control's assembly.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public virtual string InstallFolder
		{
			get { return this._installFolder ?? System.IO.Path.GetDirectoryName(this.GetType().Assembly.Location); }
			set { this._installFolder = value; }
		}

		/// <summary>
		/// The product the component designer's structure tab files this control under: the suite
		/// is a collection of products, with one folder per control type.
		/// </summary>
		internal ProductDescription Product
		{
			get { return new ProductDescription(this.GetType()); }
		}

		internal class ProductDescription
		{
			private readonly Type _productType;

			public ProductDescription(Type productType)
			{
				this._productType = productType;
			}

			public bool IsCollection
			{
				get { return true; }
			}

			public Type ProductType
			{
				get { return this._productType; }
			}
		}

		/// <summary>
		/// Copies the templates (ITemplate properties) of another control of the same kind, as a
		/// designer does when it writes its working copy back to the page's control.
		/// </summary>
		public virtual void SynchronizeTemplatesFrom(NorroRaControl source)
		{
			CopyTemplates(this, source);
		}

		internal static void CopyTemplates(System.Web.UI.Control target, System.Web.UI.Control source)
		{
			foreach (System.Reflection.PropertyInfo info in target.GetType().GetProperties())
			{
				if (info.PropertyType == typeof(System.Web.UI.ITemplate) && info.CanWrite && info.CanRead && info.GetIndexParameters().Length == 0)
					info.SetValue(target, info.GetValue(source, null), null);
			}
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			for (Type type = this.GetType(); type != typeof(WebControl); type = type.BaseType)
				BinaryMemberSerializer.Save(this, type, info);
		}
	}
}
