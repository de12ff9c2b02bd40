/*
 * A chat's name, member list and owner. Only a change of owner raises PropertyChanged, so bindings
 * to Name or to the contents of Members do not refresh.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace MailChatControl
{
    /// <summary>
    /// 聊天组: its members and its owner (Rooter).
    /// </summary>
    public class MCChatGroup : INotifyPropertyChanged
    {
        private MCMail mRooter;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; }
        /// <summary>
        /// Created once and never replaced, so callers fill it in place.
        /// </summary>
        public List<MCMail> Members { get; } = new List<MCMail>();

        public MCMail Rooter
        {
            get { return mRooter; }
            set
            {
                mRooter = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Rooter"));
            }
        }
    }
}
