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

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			for (Type type = this.GetType(); type != typeof(WebControl); type = type.BaseType)
				BinaryMemberSerializer.Save(this, type, info);
		}
	}
}
