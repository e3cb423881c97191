/*
 * Hosts a designer-built pane of four checkboxes, named by the TitlesRibbon properties Visible,
 * AllowEditXTitle, AllowEditYTitle and AllowEditZTitle. OnLoad anchors the control, binds the pane
 * to the design control's titles ribbon, then shows the current values.
 */
namespace NorroRa.WebUI.WebGrid.Editor.Dialogs {
    using System.ComponentModel;
    using System.Windows.Forms;
    using Nevron.GraphicsWinForm.Imaging;
    using System.Windows.Forms.Design;
    using NorroRa.WebUI.WebGrid.Editor.Dialogs;

    public partial class ChartTitlesRibbon : System.Windows.Forms.UserControl {
        private bool _isLoading, _viewDesigner = true;
        private WebGrid _control;
        internal WebGrid _originalControl;

        public ChartTitlesRibbon() {
            InitializeComponent();
        }

        public void OnInitialized(UserControl rootForm) {
            this._control = Helper.GetDesignControl(rootForm);
            // Binding happens before OnShow, so the pane already has its object when it reflects
            // values.
            this._featurePane._object = this._control.ChartInteractiveUI.TitlesRibbon;
        }

        public void OnLoad() {
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.OnInitialized(this);
            this.OnShow();
        }	

        public void OnShow() {
            // The flag stays true only while the pane is being refreshed.
            this._isLoading = true;
            if (_viewDesigner)
                _featurePane.ReflectValues();
            this._isLoading = false;
        }
    }

}
