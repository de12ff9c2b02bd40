// Stand-in: the maker's own utility namespaces, which cannot be had. The dialogs and the contact
// panel name them in their usings but call nothing of them, so they stay empty here.
namespace Tools
{
}

namespace Tools.Ext
{
}

namespace System.Ext
{
}

namespace System.Windows.Ext
{
}

namespace System.Windows.Controls.Ext
{
}

namespace System.Windows.Media.Ext
{
}
