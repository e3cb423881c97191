/*
 * Holds a solid brush's single System.Drawing.Color and a separate default color that an owner
 * records with InitializeDefaultValue. The XML attribute sets UseShouldSerialize, and
 * ShouldSerializeColor reports false when the color equals that default, so an unchanged color can
 * be left out. Text conversion of the color is handled by ISColorConverter.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web.UI;

using NorroRa.WebUI;
using NorroRa.Serialization;
using System.ComponentModel;
using NorroRa.WebUI.Silverlight.Utility;

namespace NorroRa.WebUI.Silverlight {
	#region ISSolidColorBrush
	[Serializable]
	[PersistenceMode(PersistenceMode.InnerProperty)]
	public class ISSolidColorBrush: ISBrush {
		#region fields
		private Color _color;
		#endregion

		#region internal variables
		/// <summary>
		/// Starts as Color.Empty, so until InitializeDefaultValue runs, any color other than Empty
		/// counts as changed.
		/// </summary>
		private Color _defaultColor;
		#endregion

		#region constructors
		public ISSolidColorBrush(): base() {
		}
	  
		protected ISSolidColorBrush(SerializationInfo info, StreamingContext context)	: base(info, context) { 
			this.DeSerializeObjectData(typeof(ISSolidColorBrush), info, context);
		}
		#endregion constructors
	
		#region serialization
		[ SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			base.GetObjectData(info, context);
			this.SerializeObjectData(typeof(ISSolidColorBrush), info, context);
		}
		#endregion

		#region properties
		[Category("Brush")]
		[BinarySerializable]
		[NotifyParentPropertyAttribute(true)]
		[TypeConverter(typeof(ISColorConverter))]
		[Description("Gets or sets the color.")]
		[XmlSerializable(DiscardEmptyObject = true, UseShouldSerialize = true)]
		public Color Color {
			get {
				return this._color;
			}
			set {
				this._color = value;
			}
		}
		/// <summary>
		/// Color's equality also compares how a color was made, so Color.Red and
		/// Color.FromArgb(255, 255, 0, 0) count as different and the color is written.
		/// </summary>
		private bool ShouldSerializeColor() {
			if (this._defaultColor == this._color) {
        return false;
      }
      return true;
		}
    #endregion properties
    
    #region methods
    /// <summary>
    /// Always records the default. With setDefaultValuesOnly false it also sets the current color,
    /// making ShouldSerializeColor false until the color changes.
    /// </summary>
    public static void InitializeDefaultValue(Color color, ISSolidColorBrush solidColorBrush, bool setDefaultValuesOnly) {
      solidColorBrush._defaultColor = color;
      if (! setDefaultValuesOnly) {
        solidColorBrush._color = color;
      }
    }
    #endregion methods
		}	
	#endregion ISSolidColorBrush
}
