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
    }
}
