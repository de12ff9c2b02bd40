using System.Collections.Generic;
using System.Linq;

using MailChatControl;

namespace MailChat
{
    public class clsMailChatContactService
    {
        public static readonly clsMailChatContactService Current = new clsMailChatContactService();

        private readonly Dictionary<string, EISContactTreeViewItem> mTreeViewItems = new Dictionary<string, EISContactTreeViewItem>();
        private readonly List<MCChatGroup> mChats = new List<MCChatGroup>();

        /// <summary>
        /// One item per employee, made on the first call; null for an unknown employee.
        /// </summary>
        public EISContactTreeViewItem GetTreeViewItem(string emplRowId)
        {
            EISContactTreeViewItem item;
            if (!mTreeViewItems.TryGetValue(emplRowId, out item))
            {
                EISContactInfo info = clsMailChatService.Current.Departments.SelectMany(d => d.Employees).FirstOrDefault(e => e.EmplRowId == emplRowId);
                if (info == null)
                    return null;
                item = new EISContactTreeViewItem(info);
                mTreeViewItems.Add(emplRowId, item);
            }
            return item;
        }

        /// <summary>
        /// The chat with the employee's mail contact; an employee with none is chatted with by his
        /// EIS address.
        /// </summary>
        public MCChatGroup CreateChatFromHeader(EISContactTreeViewItem eisItem)
        {
            EISContactInfo info = eisItem.EISContactInfo;
            MCMail mcmMail = clsMailChatService.Current.GetEISContact(info.EmplRowId)
                ?? new MCMail { Name = info.Name, Address = info.Mail, EISUserID = info.EmplRowId };
            return CreateChatFromHeader(mcmMail);
        }

        /// <summary>
        /// The chat with this contact, made on the first call and kept.
        /// </summary>
        public MCChatGroup CreateChatFromHeader(MCMail mcmMail)
        {
            MCChatGroup chat = mChats.Find(c => c.Members.Count == 1 && c.Members[0].Address == mcmMail.Address);
            if (chat == null)
            {
                chat = new MCChatGroup { Name = mcmMail.Name };
                chat.Members.Add(mcmMail);
                mChats.Add(chat);
            }
            return chat;
        }
    }
}
