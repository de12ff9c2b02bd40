/*
 * A department's name and its employees, in the order the contact file lists them.
 */
using System.Collections.Generic;

using MailChat;

namespace MailChatControl
{
    /// <summary>
    /// 部门及其 EIS 员工
    /// </summary>
    public class MCDepartment
    {
        public string Name { get; set; }
        public List<EISContactInfo> Employees { get; } = new List<EISContactInfo>();
    }
}
