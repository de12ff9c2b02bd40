// Stand-in: the Windows API Code Pack shell library is not served by NuGet. ShortcutInfoWindow
// names its namespaces but calls nothing of them, so they stay empty here.
namespace Microsoft.WindowsAPICodePack.Shell
{
}

namespace Microsoft.WindowsAPICodePack.Shell.PropertySystem
{
}
