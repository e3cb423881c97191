/*
 * A float X/Y pair that also remembers a default pair, which owners set through
 * InitializeDefaultValue. ShouldSerializeX/Y, IsEmpty and Reset all compare against or restore
 * that default, so a point left at its owner's default need not be persisted. Only X and Y carry
 * the serialization attributes. The brushes re-record the default through their setter routines
 * after a point is supplied. ISPointConverter turns "x, y" text, as used in the brushes'
 * DefaultValue attributes, into a point.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Web.UI;

using NorroRa.WebUI;
using NorroRa.Serialization;
using System.ComponentModel;
using System.Globalization;

namespace NorroRa.WebUI.Silverlight {
    #region ISPoint
  [Serializable]
  [TypeConverter(typeof(ISPointConverter))]
  [PersistenceMode(PersistenceMode.InnerProperty)]
  public class ISPoint: WebUIBaseClass {
    #region fields
    private float _x;
    private float _y;
    #endregion

    #region internal variables
    /// <summary>
    /// Stay 0 unless InitializeDefaultValue sets them, so a point built by either public
    /// constructor has default (0, 0).
    /// </summary>
    internal float _defaultX;
    internal float _defaultY;
    #endregion

    #region constructors
    public ISPoint() {
    }
    
    /// <summary>
    /// Sets the value only; the default pair remains (0, 0).
    /// </summary>
    public ISPoint(float x, float y) {
      this._x = x;
      this._y = y;
    }

    protected ISPoint(SerializationInfo info, StreamingContext context): base(info, context){
      this.DeSerializeObjectData(typeof(ISPoint), info, context);
    }
    #endregion constructors
    
    #region serialization
    [SecurityPermission(SecurityAction.Demand, SerializationFormatter=true)]
    public override void GetObjectData(SerializationInfo info, StreamingContext context) {
      base.GetObjectData(info, context);
      this.SerializeObjectData(typeof(ISPoint), info, context);
    }
    #endregion

    #region properties
    [Category("Position")]
    [BinarySerializable]
    [NotifyParentPropertyAttribute(true)]
    [Description("Gets or set the X position")]
    [XmlSerializable]
    public float X {
      get {
        return this._x;
      }
      set {
        this._x = value;
      }
    }

    [Category("Position")]
    [BinarySerializable]
    [NotifyParentPropertyAttribute(true)]
    [Description("Gets or set the Y position")]
    [XmlSerializable]
    public float Y {
      get {
        return this._y;
      }
      set {
        this._y = value;
      }
    }
    #endregion properties

    #region property sheet
    /// <summary>
    /// Exact float comparison: with default X 1 and X 1 the value is omitted, while X 1.0001 is
    /// written.
    /// </summary>
    private bool ShouldSerializeX() {
      if (this._defaultX == this._x) {
        return false;
      }
      return true;
    }
    private bool ShouldSerializeY() {
      if (this._defaultY == this._y) {
        return false;
      }
      return true;
    }
    #endregion property sheet

    #region methods
    /// <summary>
    /// Always records the default pair. When setDefaultValuesOnly is false it also copies it into X
    /// and Y. The brushes pass true for a point handed to them, keeping its values, and false for
    /// one they create.
    /// </summary>
    public static void InitializeDefaultValue(float x, float y, ISPoint point, bool setDefaultValuesOnly) {
      point._defaultX = x;
      point._defaultY = y;

      if (! setDefaultValuesOnly) {
        point._x = x;
        point._y = y;
      }
    }

    /// <summary>
    /// Compares only X and Y and ignores the defaults. The exact-type check makes any subclass
    /// instance unequal to an ISPoint.
    /// </summary>
    public override bool Equals(object obj) {
      if (obj == null || obj.GetType() != typeof(ISPoint)) {
        return false;
      }
      ISPoint point = (ISPoint)obj;
      if (this.X == point.X && this.Y == point.Y) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// True at the default; a point explicitly set to (0, 0) with other defaults is not empty.
    /// </summary>
    public override bool IsEmpty() {
      if (this._x == this._defaultX && this._y == this._defaultY) {
        return true;
      }
      else if (this._x == 0 && this._y == 0 && this._defaultX == 0 && this._defaultY == 0) {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Returns the point to whatever default was last recorded, or to (0, 0) if none was.
    /// </summary>
    public override void Reset() {
      this._x = this._defaultX;
      this._y = this._defaultY;
    }
    #endregion methods
  }
  #endregion ISPoint

  #region ISPointConverter
  /// <summary>
  /// Reads a point from text only; CanConvertTo reports false for string, so this converter never
  /// offers text output.
  /// </summary>
  public class ISPointConverter : TypeConverter {
    public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {
      if (sourceType == typeof(string)) {
        return true;
      }
      return base.CanConvertFrom(context, sourceType);
    }
    public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
      if (destinationType == typeof(string)) {
        return false;
      }
      return base.CanConvertTo(context, destinationType);
    }
    /// <summary>
    /// Splits on commas and requires exactly two parts, each trimmed and parsed with the given
    /// culture. "1, 0.5" gives (1, 0.5) with default (0, 0). Any other part count falls to the base
    /// converter, which throws NotSupportedException. So does "0,5, 1", since it has three parts.
    /// Unparsable parts throw FormatException from float.Parse.
    /// </summary>
    public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) {
      if (value != null && value.GetType() == typeof(string)) {
        string text = value.ToString();
        string[] arr = text.Split(new char[] { ',' });
        if (arr.Length == 2) {
          float x = float.Parse(arr[0].Trim(), culture);
          float y = float.Parse(arr[1].Trim(), culture);
          return new ISPoint(x,y);
				}
			}
			return base.ConvertFrom(context, culture, value);
		}
    }
    #endregion ISPointConverter
		}
