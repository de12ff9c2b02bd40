using System.Linq;
using System.Windows.Controls;

namespace MailChat
{
    /// <summary>
    /// 发布通知第一步: the EIS employees to pick recipients from.
    /// </summary>
    public class EISContactControl : ListBox
    {
        public EISContactControl()
        {
            SelectionMode = SelectionMode.Multiple;
            DisplayMemberPath = "Name";
            ItemsSource = clsMailChatService.Current.Departments.SelectMany(d => d.Employees).ToList();
        }
    }
}
