/*
 * Holds the settings of a linear gradient brush: start and end points, a gradient stops string and
 * a spread mode. GetObjectData and the protected constructor write and read this type's fields
 * after the base brush's, through the NorroRa serialization helpers. Each point is created on
 * first read with (0, 0.5) or (1, 0.5) as both its value and its remembered default. Because the
 * points have no public setter, their BinarySerializable attributes name setStartPoint and
 * setEndPoint. Those methods attach a supplied point and record only its default, so ISPoint's
 * ShouldSerializeX/Y and IsEmpty compare it against this brush's defaults.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web.UI;

using NorroRa.WebUI;
using NorroRa.Serialization;
using System.ComponentModel;

namespace NorroRa.WebUI.Silverlight {
	#region ISLinearGradientBrush
	[Serializable]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class ISLinearGradientBrush: ISBrush {
		#region internal variables
		private const SpreadMode defaultSpreadMode = SpreadMode.Pad;
		#endregion	
	
		#region fields
		private ISPoint _endPoint;
		private string _gradientStops;
		private SpreadMode _spreadMode;
		private ISPoint _startPoint;
		#endregion

		#region constructors
		public ISLinearGradientBrush(): base() {
		}
	  
		/// <summary>
		/// The base part is restored before this type's fields, mirroring the order in
		/// GetObjectData.
		/// </summary>
		protected ISLinearGradientBrush(SerializationInfo info, StreamingContext context)	: base(info, context){
			this.DeSerializeObjectData(typeof(ISLinearGradientBrush), info, context);
		}
		#endregion constructors
	
		#region serialization
		[ SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData(info, context);
			this.SerializeObjectData(typeof(ISLinearGradientBrush), info, context);
		}
		#endregion

		#region fields routines
		/// <summary>
		/// Keeps the supplied point's X and Y and only records (0, 0.5) as its default. A restored
		/// point (0.3, 0.5) stays (0.3, 0.5) but still reports its Y as default. The value must not
		/// be null, since InitializeDefaultValue writes to it.
		/// </summary>
		protected void setStartPoint(ISPoint value) {
			this._startPoint = value;
			ISPoint.InitializeDefaultValue(0F, 0.5F, this._startPoint, true);
		}
		protected void setEndPoint(ISPoint value) {
			this._endPoint = value;
			ISPoint.InitializeDefaultValue(1F, 0.5F, this._endPoint, true);
		}
		#endregion fields routines

		#region properties
		[Category("Brush")]
		[DefaultValue(typeof(ISPoint), "1, 0.5")]
		[NotifyParentPropertyAttribute(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[BinarySerializable(SetterMethod = "setEndPoint")]
		[Description("Gets or sets the ending two-dimensional coordinates of the linear gradient.")]
        
    [XmlSerializable(DiscardEmptyObject=true)] 
    [PersistenceMode(PersistenceMode.InnerProperty)]
		public ISPoint EndPoint {
			// Passing false sets both value and default to (1, 0.5), so a new point matches the
			// DefaultValue attribute and IsEmpty is true until X or Y is changed on the returned
			// instance.
			get {
				if (this._endPoint == null) {
					this._endPoint = new ISPoint();
					ISPoint.InitializeDefaultValue(1F, 0.5F, this._endPoint, false);
				}
				return this._endPoint;
			}
		}

		[BinarySerializable]
		[Category("Brush")]
		[XmlSerializable]
		[DefaultValue(null)]
		[NotifyParentPropertyAttribute(true)]
		[Description("Gets or sets the brush's gradient stops.")]
		public string GradientStops {
			// Stored as raw text; nothing here parses or checks it, and it stays null until
			// assigned.
			get {
				return this._gradientStops;
			}
			set {
				this._gradientStops = value;
			}
		}

		[Category("Brush")]
		[BinarySerializable]
		[XmlSerializable]
		[DefaultValue(SpreadMode.Pad)]
		[NotifyParentPropertyAttribute(true)]
		[Description("Gets or sets the type of spread method that specifies how to draw a gradient that starts or ends inside the bounds of the object to be painted. ")]
		public SpreadMode SpreadMode {
			get {
				return this._spreadMode;
			}
			set {
				this._spreadMode = value;
			}
		}


		[Category("Brush")]
		[DefaultValue(typeof(ISPoint), "0, 0.5")]
		[NotifyParentPropertyAttribute(true)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[BinarySerializable(SetterMethod = "setStartPoint")]
		[Description("Gets or sets the starting two-dimensional coordinates of the linear gradient.")]
		[XmlSerializable(DiscardEmptyObject = true)] 
    [PersistenceMode(PersistenceMode.InnerProperty)]
	public ISPoint StartPoint {
			// Lazily creates the start point at (0, 0.5) as both value and default, so an
			// untouched point is empty and can be discarded when written as XML.
			get {
				if (this._startPoint == null) {
					this._startPoint = new ISPoint();
					ISPoint.InitializeDefaultValue(0F, 0.5F, this._startPoint, false);
				}
				return this._startPoint;
			}
		}
	  #endregion properties
		}	
	#endregion ISLinearGradientBrush
}
