using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using NorroRa.Serialization;

namespace NorroRa.WebUI
{
	/// <summary>
	/// Base of the suite's settings objects: binary serialization of the [BinarySerializable]
	/// properties, level by level through SerializeObjectData/DeSerializeObjectData.
	/// </summary>
	[Serializable]
	public class WebUIBaseClass : ISerializable
	{
		public WebUIBaseClass()
		{
		}

		protected WebUIBaseClass(SerializationInfo info, StreamingContext context)
		{
			// The type argument tells the serializer which class level's [BinarySerializable]
			// properties to restore; derived classes pass their own type.
			this.DeSerializeObjectData(typeof(WebUIBaseClass), info, context);
		}

		[SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			this.SerializeObjectData(typeof(WebUIBaseClass), info, context);
		}

		protected void SerializeObjectData(Type type, SerializationInfo info, StreamingContext context)
		{
			BinaryMemberSerializer.Save(this, type, info);
		}

		protected void DeSerializeObjectData(Type type, SerializationInfo info, StreamingContext context)
		{
			BinaryMemberSerializer.Restore(this, type, info);
		}

		/// <summary>
		/// The base has no settings of its own, so it always reports empty.
		/// </summary>
		public virtual bool IsEmpty()
		{
			return true;
		}

		public virtual void Reset()
		{
		}
	}
}
