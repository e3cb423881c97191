/*
 * Holds a brush's opacity, which starts at 1. It round-trips through binary serialization in two
 * steps: the protected constructor first calls the base constructor and then passes
 * typeof(ISBrush) to DeSerializeObjectData, while GetObjectData writes the base data and then
 * calls SerializeObjectData for this type.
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
	public class ISBrush : WebUIBaseClass
	{
		#region Variables
		private const float defaultOpacity = 1f;

		private float _opacity = defaultOpacity;		
		#endregion

		#region Constructors
		public ISBrush()
		{
		}
		#endregion

		#region Serialization/DeSerialization
		protected ISBrush(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			DeSerializeObjectData(typeof(ISBrush), info, context);
		}

		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Base data is written before this type's data, the same order the deserializing
			// constructor uses when it reads it back.
			base.GetObjectData(info, context);

			SerializeObjectData(typeof(ISBrush), info, context);
		}		
		#endregion

		#region Properties
		[BinarySerializable]
		[NotifyParentProperty(true)]
		[DefaultValue(defaultOpacity)]
		[Category("Brush")]
		[Description("Gets or sets the degree of the object's opacity.")]
		[XmlSerializable]		
		public float Opacity
		{
			get { return _opacity; }
			set { _opacity = value; }
		}
		#endregion
	}
}
