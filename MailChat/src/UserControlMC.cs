using System.Windows.Controls;

namespace MailChat
{
    /// <summary>
    /// 用户控件基类
    /// </summary>
    public class UserControlMC : UserControl
    {
    }
}
