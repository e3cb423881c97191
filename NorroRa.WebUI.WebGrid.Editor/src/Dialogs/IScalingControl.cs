/*
 * Declares what a scaling dialog exposes: pixel sizes of the em and ex units and the combo boxes
 * it manages.
 */
using System.Collections.Generic;
using Nevron.UI.WinForm.Controls;
using System.Windows.Forms;
using System.Web.UI.HtmlControls;
using System.Drawing.Design;

namespace NorroRa.WebUI.WebGrid.Editor.Dialogs {
    interface IScalingControl {
        float EmPixel { get;}
        float ExPixel { get;}

        List<Nevron.UI.WinForm.Controls.NComboBox> ComboBoxes { get;}
    }
}
