/*
 * Fills a list box with the contact objects themselves and reports selection changes through
 * SelectedItemChanged. The other methods select, add to or clear the selection by passing those
 * same instances, so callers must get them from the shared services.
 */
using System;
using System.Windows.Controls;

using MailChatControl;

namespace MailChat
{
    /// <summary>
    /// 联系人列表: each department followed by its employees, then the other mail contacts, then
    /// the groups. Its items are the objects themselves, so a search match is the listed one.
    /// </summary>
    public partial class ContactSelectControl : ListBox
    {
        public event EventHandler SelectedItemChanged;

        public ContactSelectControl()
        {
            InitializeComponent();

            clsMailChatService service = clsMailChatService.Current;
            // Employee entries come from GetTreeViewItem, which caches one item per EmplRowId, so
            // the object a search later resolves is the very one in Items. Employees sharing an id
            // share one entry.
            foreach (MCDepartment mcd in service.Departments)
            {
                Items.Add(mcd);
                foreach (EISContactInfo info in mcd.Employees)
                    Items.Add(clsMailChatContactService.Current.GetTreeViewItem(info.EmplRowId));
            }
            foreach (MCMail mcm in service.OtherContacts)
                Items.Add(mcm);
            foreach (MCGroup group in service.Groups)
                Items.Add(group);
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            // Raised after the base call so handlers already see the new SelectedItem. It fires
            // for every selection change, including those made by ClearSelected and AddContact.
            SelectedItemChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ClearSelected()
        {
            UnselectAll();
        }

        public void AddContact(EISContactTreeViewItem eisItem)
        {
            if (!SelectedItems.Contains(eisItem))
                SelectedItems.Add(eisItem);
        }

        public void AddContact(MCMail mcmMail)
        {
            if (!SelectedItems.Contains(mcmMail))
                SelectedItems.Add(mcmMail);
        }

        public void SelectedEISContact(EISContactTreeViewItem eisItem)
        {
            SelectedItem = eisItem;
            ScrollIntoView(eisItem);
        }

        public void SelectedMail(MCMail mcmMail)
        {
            SelectedItem = mcmMail;
            ScrollIntoView(mcmMail);
        }
    }
}
