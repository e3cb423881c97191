using System;
using System.Web.UI;

using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;

using NorroRa.Serialization;

namespace NorroRa.WebUI.Silverlight
{
	/// <summary>
	/// Padding in pixels. When _all is true, Top holds the uniform value and the getters for the
	/// other edges return it.
	/// </summary>
	[Serializable]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class ISPadding : WebUIBaseClass
	{
		private bool _all = false;
		private float _top = 0;
		private float _left = 0;
		private float _right = 0;
		private float _bottom = 0;
		
		private float _defaultTop = 0;
		private float _defaultLeft = 0;
		private float _defaultRight = 0;
		private float _defaultBottom = 0;

		public ISPadding()
		{
		}

		protected ISPadding(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			DeSerializeObjectData(typeof(ISPadding), info, context);
		}

		//
		// Summary:
		//     Initializes a new instance of the ISPadding class with
		//     the specified uniform padding.
		//
		// Parameters:
		//   all:
		//     The number of pixels to pad each edge.
		public ISPadding(float all)
		{
			_all = true;
			// All edges are stored so that the separate fields stay valid after a later per-edge
			// set clears _all.
			_top = _left = _right = _bottom = all;
		}

		//
		// Summary:
		//     Initializes a new instance of the ISPadding class.
		//
		// Parameters:
		//   left:
		//     The padding, in pixels, for the left edge.
		//
		//   top:
		//     The padding, in pixels, for the upper edge.
		//
		//   right:
		//     The padding, in pixels, for the right edge.
		//
		//   bottom:
		//     The padding, in pixels, for the lower edge.
		public ISPadding(float left, float top, float right, float bottom)
		{
			_top = top;
			_left = left;
			_right = right;
			_bottom = bottom;
			// Uniform is detected from the values, so new ISPadding(5,5,5,5) behaves like new
			// ISPadding(5).
			_all = _top == _left && _top == _right && _top == _bottom;
		}

		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			SerializeObjectData(typeof(ISPadding), info, context);
		}

		//
		// Summary:
		//     Gets or sets the padding, in pixels, for all edges.
		//
		// Returns:
		//     -1 if the padding is not uniform for all edges; otherwise the amount, in
		//     pixels, for uniform padding on all edges.
		[NotifyParentProperty(true)]
		[Category("Padding")]
		[Description("")]
		[XmlSerializable(UseShouldSerialize=true)]
		[BinarySerializable]
		[RefreshProperties(RefreshProperties.All)]
		public float All
		{
			get
			{
				if (!_all)
				{
					// -1 signals padding that is not uniform.
					return -1;
				}

				return _top;
			}
			set
			{
				// Setting the same uniform value again is a no-op. Otherwise every edge is
				// overwritten.
				if (!_all || (_top != value))
				{
					_all = true;
					_top = _left = _right = _bottom = value;
				}
			}
		}

		/// <summary>
		/// Only Top is compared, because in uniform mode Top is the stored value.
		/// </summary>
		private bool ShouldSerializeAll()
		{
			if (!_all || _defaultTop == _top)
			{
				return false;
			}
 
			return true;
		}
		//
		// Summary:
		//     Gets or sets the padding, in pixels, for the bottom edge.
		//
		// Returns:
		//     The padding, in pixels, for the bottom edge.
		[XmlSerializable(UseShouldSerialize=true)]
		[BinarySerializable]
		[RefreshProperties(RefreshProperties.All)]
		[NotifyParentProperty(true)]
		[Category("Padding")]
		[Description("")]
		public float Bottom
		{
			get
			{
				if (_all)
				{
					return _top;
				}

				return _bottom;
			}
			set
			{
				// Any per-edge set leaves uniform mode. The other fields keep the values copied in
				// when uniform was set, so the other edges still report the same numbers.
				if (_all || (_bottom != value))
				{
					_all = false;
					_bottom = value;
				}
			}
		}

		private bool ShouldSerializeTop()
		{
			if (_defaultTop == _top)
			{
				return false;
			}
 
			return true;
		}

		//
		// Summary:
		//     Gets or sets the padding, in pixels, for the left edge.
		//
		// Returns:
		//     The padding, in pixels, for the left edge.
		[RefreshProperties(RefreshProperties.All)]
		[Description("")]
		[Category("Padding")]
		[NotifyParentProperty(true)]
		[BinarySerializable]
		[XmlSerializable(UseShouldSerialize=true)]
		public float Left
		{
			get
			{
				if (_all)
				{
					return _top;
				}

				return _left;
			}
			set
			{
				if (_all || (_left != value))
				{
					_all = false;
					_left = value;
				}
			}
		}

		private bool ShouldSerializeLeft()
		{
			if (_defaultLeft == _left)
			{
				return false;
			}
 
			return true;
		}

		//
		// Summary:
		//     Gets or sets the padding, in pixels, for the right edge.
		//
		// Returns:
		//     The padding, in pixels, for the right edge.
		[Category("Padding")]
		[Description("")]
		[BinarySerializable]
		[XmlSerializable(UseShouldSerialize=true)]
		[RefreshProperties(RefreshProperties.All)]
		[NotifyParentProperty(true)]
		public float Right
		{
			get
			{
				if (_all)
				{
					return _top;
				}

				return _right;
			}
			set
			{
				if (_all || (_right != value))
				{
					_all = false;
					_right = value;
				}
			}
		}

		private bool ShouldSerializeRight()
		{
			if (_defaultRight == _right)
			{
				return false;
			}
 
			return true;
		}

		//
		// Summary:
		//     Gets or sets the padding, in pixels, for the top edge.
		//
		// Returns:
		//     The padding, in pixels, for the top edge.
		[XmlSerializable(UseShouldSerialize=true)]
		[BinarySerializable]
		[Category("Padding")]
		[Description("")]
		[NotifyParentProperty(true)]
		[RefreshProperties(RefreshProperties.All)]
		public float Top
		{
			get
			{
				// Unlike the other edges, Top returns the field directly, because uniform mode
				// already stores the value in _top.
				return _top;
			}
			set
			{
				if (_all || (_top != value))
				{
					_all = false;
					_top = value;
				}
			}
		}

		private bool ShouldSerializeBottom()
		{
			if (_defaultBottom == _bottom)
			{
				return false;
			}
 
			return true;
		}
						
		//
		// Summary:
		//     Tests whether the specified object is an ISPadding and
		//     is the same instance as this ISPadding.
		//
		// Parameters:
		//   other:
		//     The System.Object to test.
		//
		// Returns:
		//     true if other is this same ISPadding instance; otherwise, false.
		public override bool Equals(object other)
		{
			// Compares references, so two paddings with equal edges are not Equal unless they are
			// the same instance.
			return (other is ISPadding && this == (ISPadding)other);
		}

		
		/// <summary>
		/// Records the defaults that ShouldSerialize checks. Note the parameter order: top, left,
		/// right, bottom, which differs from the constructor's left, top, right, bottom.
		/// </summary>
		public static void InitializeDefaultValue(ISPadding padding, float top, float left, float right, float bottom, bool setDefaultValuesOnly)
		{
			padding._defaultTop = top;
			padding._defaultLeft = left;
			padding._defaultRight = right;
			padding._defaultBottom = bottom;

			if(!setDefaultValuesOnly)
			{
				padding._top = top;
				padding._left = left;
				padding._right = right;
				padding._bottom = bottom;				
			}
		}
	}
}
