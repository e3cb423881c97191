using Intersoft.Client.Framework;
using NorroRa.WebUI.Editor.Metro;
using System;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.ViewModels
{
    /// <summary>
    /// Represents the base class of all View Model objects for NorroRa Control Objects.
    /// </summary>
    public abstract class ControlViewModelBase : ViewModelBase, IControlPropertyChanged
    {
        #region Declarations

        System.Web.UI.WebControls.WebControl _control;
        DesignerWindow _designer;

        #endregion

        #region Object Initialization

        /// <summary>
        /// Initializes a new instance of an instance of the <see cref="ControlViewModelBase"/> class.
        /// </summary>
        /// <param name="designer">An instance of the designer window.</param>
        public ControlViewModelBase(DesignerWindow designer)
        {
            _designer = designer;
            // The edited object is expected to be a WebGrid; any other object leaves Control null
            // and the grid accessors in derived view models fail.
            _control = designer.DesignObject as WebGrid;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the NorroRa Control.
        /// </summary>
        public System.Web.UI.WebControls.WebControl Control
        {
            get
            {
                return _control;
            }
            set
            {
                if (_control != value)
                {
                    _control = value;
                    OnPropertyChanged("Control");
                }
            }
        }

        /// <summary>
        /// Gets an instance of the designer window.
        /// </summary>
        public DesignerWindow DesignerView
        {
            get { return _designer; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called after a property is changed. Allows the underlying control 
        /// designer object to assimilate changes to the properties of the control instance on the visual DesignSurface.
        /// </summary>
        /// <param name="propertyName">The name of the property that has been changed.</param>
        /// <param name="newValue">The refresh value of the property that has been changed.</param>
        public virtual void OnControlPropertyChanged(string propertyName, object newValue)
        {

        }

        #endregion
    }
}
