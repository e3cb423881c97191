/*
 * Carries editor-wide settings for a designer session; the view models set a value together with
 * its Is...Changed flag when the user edits it.
 */
using NorroRa.WebUI.Editor.Metro;

namespace NorroRa.WebUI.WebGrid.Editor.Metro.Models
{
    internal class DesignerContext
    {
        #region Properties

        internal bool InitialAllowPivotCharting { get; set; }

        internal bool EnableCompression { get; set; }

        internal bool IsEnableCompressionChanged { get; set; }

        internal bool RegisterSmartWebResources { get; set; }

        internal bool EnableHTML5Rendering { get; set; }

        internal bool IsEnableHTML5RenderingChanged { get; set; }

        #endregion
    }
}
