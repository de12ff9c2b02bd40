/*
 * Wraps one employee as a list entry whose identity matters, because the contact service caches
 * one per employee.
 */
namespace MailChat
{
    /// <summary>
    /// 联系人列表中的 EIS 员工项
    /// </summary>
    public class EISContactTreeViewItem
    {
        public EISContactTreeViewItem(EISContactInfo eisContactInfo)
        {
            EISContactInfo = eisContactInfo;
        }

        public EISContactInfo EISContactInfo { get; private set; }
    }
}
