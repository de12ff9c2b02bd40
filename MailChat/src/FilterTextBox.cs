using System;
using System.Windows.Controls;

namespace MailChat
{
    /// <summary>
    /// 查找框: raises Filter on each change of its text.
    /// </summary>
    public class FilterTextBox : TextBox
    {
        private string mOldValue = "";

        public event EventHandler<FilterEventArgs> Filter;

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            string strOld = mOldValue;
            mOldValue = Text;
            Filter?.Invoke(this, new FilterEventArgs(Text, strOld));
        }
    }
}
