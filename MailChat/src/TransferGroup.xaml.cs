/*
 * Runs a modal dialog that lists a chat group's members with check boxes, and hands the group over
 * to the one member the user checks. ShowTransfer creates the window and loads the members through
 * SetMails. After the dialog closes, it assigns Rooter only when Transfer was pressed and exactly
 * one member is checked. mItems is the master list: txtFilter_Filter rebuilds the list view from
 * it through Filter, and SelectItem toggles checks on items found in it, so checks survive
 * filtering. CheckedMails reads the checks back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Tools;
using Tools.Ext;
using MailChatControl;

namespace MailChat
{
    /// <summary>
    /// TransferGroupWindow.xaml 的交互逻辑
    /// </summary>
    public partial class TransferGroupWindow : WindowMC
    {
        private MCChatGroup mChat;
        private List<MCMail> mMails;
        /// <summary>
        /// Holds the check items for every member; the list view only ever shows a filtered copy of
        /// this list.
        /// </summary>
        private List<MailCheckedListViewItem> mItems;
        private List<MailCheckedListViewItem> mPassListViewItem;
        private bool mIsFilter;
        /// <summary>
        /// Holds the last filter text applied, which Filter reads; it stays null until
        /// txtFilter_Filter first runs with items loaded.
        /// </summary>
        private string mFilterValue;

        public MCChatGroup Chat
        {
            set { mChat = value; }
            get { return mChat; }
        }
        public List<MCMail> Mails
        {
            set { mMails = value; }
            get { return mMails; }
        }
        public List<MailCheckedListViewItem> Items
        {
            set { mItems = value; }
            get { return mItems; }
        }
        /// <summary>
        /// 勾选中的邮件
        /// </summary>
        public List<MCMail> CheckedMails
        {
            // Rebuilt from the current check states on every read, and a mail held by several
            // checked items is listed once. Reading it before SetMails throws, since mItems is
            // still null.
            get
            {
                List<MCMail> list = new List<MCMail>();
                foreach (MailCheckedListViewItem item in mItems)
                    if (item.Checked && !list.Contains(item.Mail))
                        list.Add(item.Mail);
                return list;
            }
        }
        
        public TransferGroupWindow()
        {
            InitializeComponent();
        }

        public static void ShowTransfer(MCChatGroup mccgGroup)
        {
            TransferGroupWindow tgw = new TransferGroupWindow { Owner = App.AppWindow, Chat = mccgGroup };
            // Loading the members before ShowDialog means the list is already filled when the
            // window appears.
            tgw.SetMails(mccgGroup.Members);
            // The one checked member becomes the owner; setting Rooter redraws the group panel.
            if (tgw.ShowDialog() == true && tgw.CheckedMails.Count == 1)
                mccgGroup.Rooter = tgw.CheckedMails[0];
        }

        public void SetMails(List<MCMail> listMail)
        {
            mMails = listMail;
            // Fresh items are made on every call, so checks from an earlier load are dropped.
            mItems = listMail.Select(mail => new MailCheckedListViewItem(mail)).ToList();
            // Re-running the filter with the box's current text shows the new items already
            // filtered; without it the list view would keep its old source.
            txtFilter_Filter(txtFilter, new FilterEventArgs(txtFilter.Text, txtFilter.Text));
        }

        private void RefreshCheckedCount()
        {
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Closing without setting DialogResult keeps ShowDialog from returning true, so
            // ShowTransfer changes nothing; the cancel button behaves the same way.
            Close();
        }

        private void RowDefinition_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
                MoveWindow();
        }

        private void btnTransfer_Click(object sender, RoutedEventArgs e)
        {
            // This is the only path that makes ShowDialog return true.
            DialogResult = true;
            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void tvi_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            SelectItem(sender);
            RefreshCheckedCount();
        }

        private void SelectItem(object sender)
        {
            // The element FindTemplate returns for the sender must carry an MCMail in Tag; any
            // other Tag ends the method without a change.
            MCMail mail = FindTemplate<FrameworkElement>((FrameworkElement)sender).Tag as MCMail;
            if (mail == null)
                return;
            // The item is looked up in mItems, not in the view's copy, so the toggle lasts across
            // filter changes and is what CheckedMails reads.
            MailCheckedListViewItem mlvi = mItems.Find(item => item.Mail == mail);
            if (mlvi != null)
                mlvi.Checked = !mlvi.Checked;
            RefreshCheckedCount();
        }

        private void tvi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter || e.Key == Key.Space)
                SelectItem(sender);
            else if (e.Key == Key.Up || e.Key == Key.Down)
            {
                int index = lvMail.SelectedIndex;
                // With index 2 selected, Up gives 1 and Down gives 3. From the first row, Up gives
                // -1, so nothing happens. With nothing selected (-1), Down focuses row 0. Only
                // focus moves, not the selection.
                index = index + (e.Key == Key.Up ? -1 : 1);
                if (index < 0 || index >= lvMail.Items.Count)
                    return;
                // When the row has no generated container, the result is null and focus stays
                // where it is.
                ListViewItem lvi = lvMail.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
                if (lvi != null)
                    lvi.Focus();
            }
        }

        public bool IsFilter
        {
            get { return true; }
            set { }
        }

        private void txtFilter_Filter(object sender, FilterEventArgs e)
        {
            // Before SetMails there are no items, so even the filter text is not stored.
            if (mItems == null)
                return;
            mFilterValue = e.Filter;
            // Each pass gives the view a new snapshot collection, so later changes to mItems, such
            // as assigning Items, show only after the next filter pass.
            lvMail.ItemsSource = new System.Collections.ObjectModel.ObservableCollection<MailCheckedListViewItem>(
                from p in mItems
                where Filter(p)
                select p);
        }

        /// <summary>
        /// A blank filter keeps every member; else the name or address must contain it.
        /// </summary>
        private bool Filter(object objItem)
        {
            // The match is an ordinal, case-insensitive substring test: the filter "LI" keeps a
            // member named "Julia".
            MailCheckedListViewItem item = (MailCheckedListViewItem)objItem;
            return string.IsNullOrWhiteSpace(mFilterValue)
                || item.Name.IndexOf(mFilterValue, StringComparison.OrdinalIgnoreCase) >= 0
                || item.Mail.Address.IndexOf(mFilterValue, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F1)
            {
                // As in the notice window, F1 calls the mouse-down handler with a placeholder
                // sender and null arguments.
                txtFilter_PreviewMouseDown(new object(), null);
            }
        }

        private void txtFilter_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
