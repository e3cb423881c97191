/*
 * Holds the settings of a radial gradient brush: center, gradient origin, two radii, a spread mode
 * and a gradient stops string. Serialization writes the base brush first and then this type's
 * fields, and the protected constructor reads them in the same order. Center and GradientOrigin
 * are created on first read at (0.5, 0.5) as both value and default. When a point is supplied
 * through the setter methods named in their BinarySerializable attributes, only its default is
 * recorded. The radii start at 0.5 through field initializers, so a new brush already equals every
 * DefaultValue attribute and an unchanged property can be left out.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web.UI;

using NorroRa.WebUI;
using NorroRa.Serialization;
using System.ComponentModel;

namespace NorroRa.WebUI.Silverlight {
	#region ISRadialGradientBrush
	[Serializable]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class ISRadialGradientBrush: ISBrush {
		#region internal variables
		/// <summary>
		/// Used as field initializers so a new brush's radii equal their DefaultValue(0.5F)
		/// attributes.
		/// </summary>
		private const float defaultRadiusX = 0.5F;
		private const float defaultRadiusY = 0.5F;
		private const SpreadMode defaultSpreadMode = SpreadMode.Pad;
		#endregion
		
		#region fields
		private ISPoint _center;
		private ISPoint _gradientOrigin;
		private string _gradientStops;
		/// <summary>
		/// Field initializers also run before the deserialization constructor's body, so a restored
		/// brush starts at 0.5 before its stored radii are read.
		/// </summary>
		private float _radiusX = defaultRadiusX;
		private float _radiusY = defaultRadiusY;
		private SpreadMode _spreadMode;
		#endregion

		#region constructors
		public ISRadialGradientBrush(): base() {
		}
	  
		/// <summary>
		/// Restores the base part before this type's fields, matching GetObjectData.
		/// </summary>
		protected ISRadialGradientBrush(SerializationInfo info, StreamingContext context): base(info,context){ 
			this.DeSerializeObjectData(typeof(ISRadialGradientBrush), info, context);
		}
		#endregion constructors
	
		#region serialization
		[ SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context){
			base.GetObjectData(info,context);
			this.SerializeObjectData(typeof(ISRadialGradientBrush), info, context);
		}
		#endregion

		#region fields routines
		/// <summary>
		/// Keeps the supplied point's values and records (0.5, 0.5) as its default. A restored
		/// center (0.5, 0.2) reports only Y as differing. A null value throws when
		/// InitializeDefaultValue writes to it.
		/// </summary>
		protected void setCenter(ISPoint value) {
			this._center = value;
			ISPoint.InitializeDefaultValue(0.5F, 0.5F, this._center, true);
		}
		/// <summary>
		/// Same as setCenter. The origin shares the (0.5, 0.5) default, so a supplied origin that
		/// is unchanged there counts as empty.
		/// </summary>
		protected void setGradientOrigin(ISPoint value) {
			this._gradientOrigin = value;
			ISPoint.InitializeDefaultValue(0.5F, 0.5F, this._gradientOrigin, true);
		}
		#endregion fields routines

		#region properties
		[Category("Brush")]
		[BinarySerializable(SetterMethod = "setCenter")]
		[DefaultValue(typeof(ISPoint), "0.5, 0.5")]
		[NotifyParentPropertyAttribute(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Description("Gets or sets the center of the outermost circle of the radial gradient.")]
		[XmlSerializable(DiscardEmptyObject=true)] 
    [PersistenceMode(PersistenceMode.InnerProperty)]
	public ISPoint Center {
			// No setter exists; callers edit X and Y on the instance this creates, which starts
			// empty at (0.5, 0.5).
			get {
				if (this._center == null) {
					this._center = new ISPoint();
					ISPoint.InitializeDefaultValue(0.5F, 0.5F, this._center, false);
				}
				return this._center;
			}
		}

		[Category("Brush")]
		[BinarySerializable(SetterMethod = "setGradientOrigin")]
		[DefaultValue(typeof(ISPoint), "0.5, 0.5")]
		[NotifyParentPropertyAttribute(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Description("Gets or sets the location of the two-dimensional focal point that defines the beginning of the gradient. ")]
		[XmlSerializable(DiscardEmptyObject = true)] 
    [PersistenceMode(PersistenceMode.InnerProperty)]
	public ISPoint GradientOrigin {
			// Created lazily like Center, so reading either point never returns null.
			get {
				if (this._gradientOrigin == null) {
					this._gradientOrigin = new ISPoint();
					ISPoint.InitializeDefaultValue(0.5F, 0.5F, this._gradientOrigin, false);
				}
				return this._gradientOrigin;
			}
		}

		[Category("Brush")]
		[BinarySerializable]
		[XmlSerializable]
		[DefaultValue(null)]
		[NotifyParentPropertyAttribute(true)]
		[Description("Gets or sets the brush's gradient stops. The format is [Color, Offset];")]
		public string GradientStops {
			// Returned exactly as assigned; the format named in the description is not checked
			// here.
			get {
				return this._gradientStops;
			}
			set {
				this._gradientStops = value;
			}
		}

		[BinarySerializable]
		[Category("Brush")]
		[XmlSerializable]
		[DefaultValue(0.5F)]
		[NotifyParentPropertyAttribute(true)]
		[Description("Gets or sets the horizontal radius of the outermost circle of the radial gradient. ")]
		public float RadiusX {
			// Any float, including zero or negative, is stored without a range check.
			get {
				return this._radiusX;
			}
			set {
				this._radiusX = value;
			}
		}

		[BinarySerializable]
		[Category("Brush")]
		[XmlSerializable]
		[DefaultValue(0.5F)]
		[NotifyParentPropertyAttribute(true)]
		[Description("Gets or sets the vertical radius of the outermost circle of a radial gradient. ")]
		public float RadiusY {
			get {
				return this._radiusY;
			}
			set {
				this._radiusY = value;
			}
		}

		[BinarySerializable]
		[Category("Brush")]
		[XmlSerializable]
		[DefaultValue(SpreadMode.Pad)]
		[NotifyParentPropertyAttribute(true)]
		[Description("Gets or sets the type of spread method that specifies how to draw a gradient that starts or ends inside the bounds of the object to be painted. ")]
		public SpreadMode SpreadMode {
			// Unassigned, this reads as Pad, the enum's zero value.
			get {
				return this._spreadMode;
			}
			set {
				this._spreadMode = value;
			}
		}

    #endregion properties
	}
  #endregion ISRadialGradientBrush
}
