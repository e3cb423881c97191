/*
 * Groups the settings for three brush kinds (solid color, linear gradient and radial gradient)
 * with a BrushMode that starts as SolidColorBrush. Each brush has a read-only property that
 * creates an empty instance the first time it is read, so nested values can be set without a null
 * check. Because those properties have no setter, each BinarySerializable attribute names a
 * protected method that assigns a stored instance to the field. Serialization writes the base data
 * first and then calls SerializeObjectData for this type.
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
	public class ISBrushSettings : WebUIBaseClass
	{		
		#region Variabes
		private const BrushMode defaultMode = BrushMode.SolidColorBrush;

		private ISSolidColorBrush _solidColorBrush = null;
		private ISLinearGradientBrush _linearGradientBrush = null;
		private ISRadialGradientBrush _radialGradientBrush = null;

		/// <summary>
		/// The mode is stored apart from the three brush instances. All three can exist at once,
		/// and changing the mode never clears the brushes it does not select.
		/// </summary>
		private BrushMode _mode = defaultMode;
		#endregion

		#region Constructors
		public ISBrushSettings()
		{
		}
		#endregion

		#region Serialization/DeSerialization
		protected ISBrushSettings(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			DeSerializeObjectData(typeof(ISBrushSettings), info, context);
		}

		[SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter = true)]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);

			SerializeObjectData(typeof(ISBrushSettings), info, context);
		}		
		#endregion

		#region Properties
		[BinarySerializable]
		[NotifyParentProperty(true)]
		[DefaultValue(defaultMode)]
		[Category("Brush")]
		[Description("Gets or sets the brush mode")]
		[XmlSerializable]		
		public BrushMode Mode
		{
			get { return _mode; }
			set { _mode = value; }
		}

		[BinarySerializable(SetterMethod="setSolidColorBrush")]
		[XmlSerializable(DiscardEmptyObject=true)]
		[Category("Brush")]
		[Description("Gets the solid color brush settings")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]		
		public ISSolidColorBrush SolidColorBrush
		{
			// Any read, even one made only to display or inspect the value, leaves a non-null
			// field behind.
			get
			{
				if (_solidColorBrush == null)
				{
					_solidColorBrush = new ISSolidColorBrush();
				}

				return _solidColorBrush;
			}
		}

		/// <summary>
		/// Assigns the value exactly as given, including null. After a null, the next read of
		/// SolidColorBrush creates a fresh instance.
		/// </summary>
		protected void setSolidColorBrush(ISSolidColorBrush value)
		{
			_solidColorBrush = value;
		}

		[BinarySerializable(SetterMethod="setLinearGradientBrush")]
		[XmlSerializable(DiscardEmptyObject=true)]
		[Category("Brush")]
		[Description("Gets the linear gradient brush settings")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]		
		public ISLinearGradientBrush LinearGradientBrush
		{
			get
			{
				if (_linearGradientBrush == null)
				{
					_linearGradientBrush = new ISLinearGradientBrush();
				}

				return _linearGradientBrush;
			}
		}

		protected void setLinearGradientBrush(ISLinearGradientBrush value)
		{
			_linearGradientBrush = value;
		}

		[BinarySerializable(SetterMethod = "setRadialGradientBrush")]
		[XmlSerializable(DiscardEmptyObject = true)]
		[Category("Brush")]
		[Description("Gets the radial gradient brush settings")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[DefaultValue(null)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		public ISRadialGradientBrush RadialGradientBrush
		{
			get
			{
				if (_radialGradientBrush == null)
				{
					_radialGradientBrush = new ISRadialGradientBrush();
				}

				return _radialGradientBrush;
			}
		}

		protected void setRadialGradientBrush(ISRadialGradientBrush value)
		{
			_radialGradientBrush = value;
		}
		#endregion
	}
}
