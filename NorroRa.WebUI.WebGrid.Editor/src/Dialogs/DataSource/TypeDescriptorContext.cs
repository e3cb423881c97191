/*
 * Wraps a web control as a minimal ITypeDescriptorContext so type converters can be queried from
 * code: container and services come from the control's site, the instance is the control, no
 * property descriptor is given, and change notifications are accepted and ignored.
 */
using System;
using System.ComponentModel;

using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.Design.WebControls;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using NorroRa.WebUI.Common;
using System.Windows.Forms.Design;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs.DataSource {
	internal class TypeDescriptorContext : ITypeDescriptorContext {
		private Control _control;
		
		public TypeDescriptorContext(Control control) {
			_control = control;
		}

		public IContainer Container {
			get { return _control.Site.Container; }
		}

		public object Instance {
			get { return _control; }
		}

		public PropertyDescriptor PropertyDescriptor {
			get { return null; }
		}

		public object GetService(Type serviceType) {
			return ((ISite)this._control.Site).GetService(serviceType);
		}

		public bool OnComponentChanging() {
			return true;
		}

		public void OnComponentChanged() {
		}
	}
}
