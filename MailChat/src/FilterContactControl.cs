/*
 * A list box that reports every selection change, after the base handling, as a plain
 * SelectedContactChanged event.
 */
using System;
using System.Windows.Controls;

namespace MailChat
{
    /// <summary>
    /// 筛选结果列表: raises SelectedContactChanged when its selection changes.
    /// </summary>
    public class FilterContactControl : ListBox
    {
        public event EventHandler SelectedContactChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // Carries no data, so handlers read the selection from the sender.
            SelectedContactChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
