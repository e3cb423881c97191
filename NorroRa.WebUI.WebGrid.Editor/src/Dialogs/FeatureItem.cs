/*
 * Describes one editable setting: the property it targets, which may be a dotted path, how its
 * input is presented, and hooks for custom behaviour. The property's PropertyInfo is resolved on
 * first use and cached, together with the nested object that owns a dotted property. GetValue and
 * SetValue both go through that cache, and ResetObject clears it so the next call resolves against
 * a new object. Host code can attach events to build a custom control, fill a dropdown, refresh
 * state and observe successful writes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Nevron.UI.WinForm.Controls;
using System.Reflection;
using System.Collections.Generic;
using System.Web.UI.WebControls;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
	public class FeatureItem
	{
		#region Members

		string _description;
		InputType _inputType;
		bool _isTriState;
		/// <summary>
		/// For dotted names, the nested object holding the property, set by GetSubPropertyInfo.
		/// When non-null, GetValue and SetValue use it instead of the object passed in.
		/// </summary>
		object _object;
		int _textboxWidth;
		bool _supportImages;
		List<ImageOption> _imageOptions = new List<ImageOption>();
		string _propertyName;
		Control _inputControl;
		int _radioSelectorHeight;
		string _hints;
		FlowDirection _flowDirection = FlowDirection.LeftToRight;

		/// <summary>
		/// Once set, reused for every later object until ResetObject clears it.
		/// </summary>
		internal PropertyInfo _propertyInfo;
		/// <summary>
		/// Set by FeatureGroup's handlers to mark an edit that still has to be written.
		/// </summary>
		internal bool _textChanged;
		internal Feature _feature;

		#endregion //Members

		#region Constructors

		public FeatureItem()
		{
		}

		#endregion //Constructors

		#region Events

		public event EventHandler InitializeControl;
		public event EventHandler QueryState;
		public event EventHandler<ValueChangedEventArgs> ValueChanged;
		public event EventHandler InitializeDropDown;

		#endregion //Events
		#region Properties

		public string Hints
		{
			get { return _hints; }
			set { _hints = value; }
		}


		/// <summary>
		/// Returns true exactly when a handler is attached, which tells FeatureGroup to skip its
		/// own enum fill.
		/// </summary>
		public bool OnInitializeDropDown()
		{
			if (InitializeDropDown != null)
			{
				InitializeDropDown(this, EventArgs.Empty);
			}
			return InitializeDropDown != null;
		}

		/// <summary>
		/// Returns whatever a handler assigned to InputControl, or null if none did.
		/// </summary>
		public Control OnInitializeControl()
		{
			if (InitializeControl != null)
			{
				InitializeControl(this, EventArgs.Empty);
			}
			return InputControl;
		}

		public void OnQueryState()
		{
			if (QueryState != null)
			{
				QueryState(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Raised by SetValue after a successful write, with the object actually written to.
		/// </summary>
		public void OnValueChanged(object obj, object value)
		{
			if (ValueChanged != null)
			{
				ValueChanged(this, new ValueChangedEventArgs(obj, value));
			}
		}

		public int RadioSelectorHeight
		{
			get { return _radioSelectorHeight; }
			set { _radioSelectorHeight = value; }
		}

		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		public InputType InputType
		{
			get { return _inputType; }
			set { _inputType = value; }
		}

		public bool IsTriState
		{
			get { return _isTriState; }
			set { _isTriState = value; }
		}

		public object Object
		{
			get { return _object; }
			set { _object = value; }
		}

		public int TextboxWidth
		{
			get { return _textboxWidth; }
			set { _textboxWidth = value; }
		}

		public bool SupportImages
		{
			get { return _supportImages; }
			set { _supportImages = value; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public List<ImageOption> ImageOptions
		{
			get { return _imageOptions; }
			set { _imageOptions = value; }
		}

		public string PropertyName
		{
			get { return _propertyName; }
			set { _propertyName = value; }
		}

		public Control InputControl
		{
			get { return _inputControl; }
			set { _inputControl = value; }
		}

		/// <summary>How the item's caption and input are laid out: side by side or stacked.</summary>
		public FlowDirection FlowDirection
		{
			get { return _flowDirection; }
			set { _flowDirection = value; }
		}
		#endregion //Properties

		/// <summary>
		/// A null object or name returns null without caching anything.
		/// </summary>
		public PropertyInfo GetPropertyInfo(object o)
		{
			if (o == null || _propertyName == null)
			{
				return null;
			}

			if (_propertyInfo == null)
			{
				// "Width" is looked up on o's type. A name such as "Pager.Style" resolves through
				// the nested object instead.
				if (!_propertyName.Contains("."))
				{
					_propertyInfo = o.GetType().GetProperty(_propertyName);
				}
				else
				{
					_propertyInfo = GetSubPropertyInfo(o);
				}
			}
			return _propertyInfo;
		}

		private PropertyInfo GetSubPropertyInfo(object o)
		{
			// For "A.B.C" this takes "C" and looks it up on the runtime type of the object
			// Helper.GetRootObject returns for the full path.
			string subPropName = _propertyName.Substring(_propertyName.LastIndexOf(".") + 1);
			_object = Helper.GetRootObject(o, _propertyName);
			return _object.GetType().GetProperty(subPropName);
			
		}

		/// <summary>
		/// Resolves first, so the property cache and nested object exist before reading. Returns
		/// null when the property cannot be found.
		/// </summary>
		public object GetValue(object o)
		{
			GetPropertyInfo(o);
			object obj = o;
			if (_object != null)
			{
				obj = _object;
			}
			
			if (_propertyInfo != null)
			{
				return _propertyInfo.GetValue(obj, null);
			}
			return null;

		}

		/// <summary>
		/// Does not resolve the property itself, so nothing is written until GetPropertyInfo or
		/// GetValue has run. A setter exception is shown in a message box and ValueChanged is not
		/// raised.
		/// </summary>
		public void SetValue(object o, object value)
		{
			if (_propertyInfo != null)
			{
				object obj = o;
				if (_object != null)
				{
					obj = _object;
				}

				try
				{
					_propertyInfo.SetValue(obj, value, null);
					OnValueChanged(obj, value);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Error while setting value", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

		}
		
		/// <summary>
		/// Gives "{PropertyName}", or "{Description}" when no property name is set.
		/// </summary>
		public override string ToString()
		{
			if (!string.IsNullOrEmpty(this.PropertyName))
			{
				return "{" + this.PropertyName + "}";
			}
			else
			{
				return "{" + this.Description + "}";
			}

			
		}

		/// <summary>
		/// Clears both caches so the next access re-resolves against whatever object is passed.
		/// </summary>
		public void ResetObject()
		{
			_object = null;
			_propertyInfo = null;
		}
	}


}
