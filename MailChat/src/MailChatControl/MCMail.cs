/*
 * A mail contact whose EISUserID setter raises PropertyChanged, so bindings follow a change of the
 * linked employee; Name and Address raise nothing.
 */
using System.ComponentModel;

namespace MailChatControl
{
    /// <summary>
    /// 邮件联系人; EISUserID links it to an EIS employee, if any.
    /// </summary>
    public class MCMail : INotifyPropertyChanged
    {
        private string mEISUserID;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; set; }
        public string Address { get; set; }

        public string EISUserID
        {
            get { return mEISUserID; }
            set
            {
                mEISUserID = value;
                // Raised even when the new value equals the old one.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("EISUserID"));
            }
        }
    }
}
