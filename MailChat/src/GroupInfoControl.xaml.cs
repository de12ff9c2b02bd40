using System.Windows;

using MailChatControl;

namespace MailChat
{
    /// <summary>
    /// 群组详细资料; its DataContext is the shown MCGroup.
    /// </summary>
    public partial class GroupInfoControl : UserControlMC
    {
        public GroupInfoControl()
        {
            InitializeComponent();
        }

        private void btnTransfer_Click(object sender, RoutedEventArgs e)
        {
            TransferGroupWindow.ShowTransfer((MCGroup)DataContext);
        }
    }
}
