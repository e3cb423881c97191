// Stand-in for namespaces of the Nevron UI library that the callers only import (using lines);
// each holds one placeholder type so that the namespace exists.
namespace Nevron.UI
{
	internal static class NamespacePlaceholder { }
}

namespace Nevron.UI.WinForm
{
	internal static class NamespacePlaceholder { }
}

namespace Nevron.UI.WinForm.Docking
{
	internal static class NamespacePlaceholder { }
}

namespace Nevron.UI.WinForm.TreeGrid
{
	internal static class NamespacePlaceholder { }
}

namespace Nevron.GraphicsWinForm.Imaging
{
	internal static class NamespacePlaceholder { }
}
