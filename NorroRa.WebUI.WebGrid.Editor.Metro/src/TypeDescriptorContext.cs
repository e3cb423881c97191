using System;
using System.ComponentModel;

namespace NorroRa.WebUI.WebGrid.Editor.Metro
{
    /// <summary>
    /// Provides additional information about a type and about the container of the type,
    /// such as the container object, a property descriptor defined on the container, 
    /// and methods used to notify changes.
    /// </summary>
    internal sealed class TypeDescriptorContext : ITypeDescriptorContext, IServiceProvider
    {
        private IComponent _component;

        public TypeDescriptorContext(IComponent component)
        {
            _component = component;
        }

        #region IServiceProvider Members

        public object GetService(Type serviceType)
        {
            // A component with no site provides no services; null is returned instead of throwing.
            if (_component.Site == null)
                return null;
            else
                return _component.Site.GetService(serviceType);
        }

        #endregion

        #region ITypeDescriptorContext Members

        /// <summary>
        /// Change notifications are ignored, and OnComponentChanging always allows the change.
        /// </summary>
        public void OnComponentChanged()
        {
        }

        public bool OnComponentChanging()
        {
            return true;
        }

        public IContainer Container
        {
            get 
            {
                ISite site = _component.Site;

                if (site == null)
                    return null;

                return site.Container;
            }
        }

        public object Instance
        {
            get { return _component; }
        }

        public System.ComponentModel.PropertyDescriptor PropertyDescriptor
        {
            // No property descriptor is ever supplied, so converters using this context must not
            // depend on one.
            get { return null; }
        }

        #endregion
    }
}
