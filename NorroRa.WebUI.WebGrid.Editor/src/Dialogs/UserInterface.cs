/*
 * Binds the feature pane to the layout settings of the grid being designed, then fills its inputs
 * from them. OnInitialized sets the pane's object, and OnLoad and OnShow both just refresh the
 * pane from whatever object is set.
 */
using System.Windows.Forms;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs
{
    public partial class UserInterface : UserControl
    {
        private WebGrid _control;
        private LayoutSet _layout;
        private bool _isLoading;

        public UserInterface()
        {
            InitializeComponent();
        }

        public void OnInitialized(UserControl rootForm)
        {
            _control = Helper.GetDesignControl(rootForm);
            _layout = _control.LayoutSettings;
            _featurePane._object = _layout;
        }

        public void OnLoad()
        {
            OnShow();
        }

        public void OnShow()
        {
            _isLoading = true;
            _featurePane.ReflectValues();
            _isLoading = false;
        }
    }
}
