/*
 * Wraps a mail contact as a checkable list entry. Name reads through to the contact each time and
 * is never announced, while every set of Checked raises PropertyChanged, even when the value is
 * unchanged.
 */
using System.ComponentModel;

using MailChatControl;

namespace MailChat
{
    /// <summary>
    /// 可勾选的邮件列表项
    /// </summary>
    public class MailCheckedListViewItem : INotifyPropertyChanged
    {
        private bool mChecked;

        public event PropertyChangedEventHandler PropertyChanged;

        public MailCheckedListViewItem(MCMail mail)
        {
            Mail = mail;
        }

        public MCMail Mail { get; private set; }
        public string Name { get { return Mail.Name; } }

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                mChecked = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Checked"));
            }
        }
    }
}
