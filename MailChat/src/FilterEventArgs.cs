/*
 * Carries a filter box's new text and its previous text, both fixed at construction.
 */
using System;

namespace MailChat
{
    public class FilterEventArgs : EventArgs
    {
        public FilterEventArgs(string filter, string oldValue)
        {
            Filter = filter;
            OldValue = oldValue;
        }

        public string Filter { get; private set; }
        public string OldValue { get; private set; }
    }
}
