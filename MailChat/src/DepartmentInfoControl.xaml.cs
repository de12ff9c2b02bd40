/*
 * Shows one department. MCDepartment is a typed view of DataContext, so assigning it rebinds the
 * XAML, and reading it casts whatever DataContext holds.
 */
using MailChatControl;

namespace MailChat
{
    /// <summary>
    /// 部门详细资料
    /// </summary>
    public partial class DepartmentInfoControl : UserControlMC
    {
        public DepartmentInfoControl()
        {
            InitializeComponent();
        }

        public MCDepartment MCDepartment
        {
            get { return (MCDepartment)DataContext; }
            set { DataContext = value; }
        }
    }
}
