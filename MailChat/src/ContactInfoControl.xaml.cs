namespace MailChat
{
    /// <summary>
    /// 联系人详细资料; its DataContext is the shown MCMail.
    /// </summary>
    public partial class ContactInfoControl : UserControlMC
    {
        public ContactInfoControl()
        {
            InitializeComponent();
        }
    }
}
