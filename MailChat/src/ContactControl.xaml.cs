/*
 * Shows a contact list beside a detail panel. When one item is selected, the selection handler
 * drops the previous item's handlers, collapses the old panels and shows a contact, department or
 * group panel bound to the new item. Each panel is created once and added to grMain.
 * PropertyChanged events from the watched mail or group redraw that panel on the UI thread, and
 * each panel's chat button leads to btnAddChat_Click. IsFilter switches between contact and search
 * modes, and FilterItem adds the one Lucene match for the typed text to the list.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;

using MailChatControl;
using Tools;

namespace MailChat
{
    /// <summary>
    /// ContactControl.xaml 的交互逻辑
    /// </summary>
    public partial class ContactControl : UserControlMC
    {
        /// <summary>
        /// Detail panels are created only when first needed and then reused; while a field is null,
        /// no panel of that kind has been shown.
        /// </summary>
        ContactInfoControl mStaffInfo = null;
        DepartmentInfoControl mDepartmentInfo = null;
        GroupInfoControl mGroupInfo = null;
        /// <summary>
        /// The mail or group whose PropertyChanged is watched; ClearPropertyChanged detaches and
        /// clears both before each new selection, so at most one item's events redraw a panel.
        /// </summary>
        MCGroup mGroup = null;
        MCMail mMail = null;

        /// <summary>
        /// Backing field of IsFilter; while true, selection changes in the list leave the detail
        /// panels as they are.
        /// </summary>
        bool mIsFilter = false;
        /// <summary>
        /// While set, its SelectedContactChanged adds the chosen mail to the list; FilterItem
        /// detaches and clears it when the search text is blank.
        /// </summary>
        FilterContactControl mFilterChat = null;

        #region 构造函数、界面事件
        public ContactControl()
        {
            InitializeComponent();           
        }

        private void btnAddChat_Click(object sender, RoutedEventArgs e)
        {
            // A chat is only started for exactly one selected item that is an EIS contact or a
            // mail; no selection, several selections, or a department or group do nothing.
            if (conContactSelect.SelectedItems.Count == 1)
            {
                if (conContactSelect.SelectedItems[0] is EISContactTreeViewItem)
                {
                    EISContactTreeViewItem eisItem = (EISContactTreeViewItem)conContactSelect.SelectedItems[0];
                    if (eisItem != null)
                        clsMailChatContactService.Current.CreateChatFromHeader(eisItem);
                }
                else if (conContactSelect.SelectedItems[0] is MCMail)
                {
                    MCMail mcmMail = (MCMail)conContactSelect.SelectedItems[0];
                    if (mcmMail != null)
                        clsMailChatContactService.Current.CreateChatFromHeader(mcmMail);
                }
            }
        }

        private void Border_MouseMove(object sender, MouseEventArgs e)
        {
            // Holding the left button over the title border drags the whole window.
            if (Mouse.LeftButton == MouseButtonState.Pressed)
            {
                Window wnd = Window.GetWindow((Border)e.Source);
                if (wnd != null)
                    wnd.DragMove();
            }
        }
 
        private void Border_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // A left double-click on the border toggles the main window between maximized and
            // restored; App.AppWindow must be a MainWindow or the cast throws.
            if (e.ChangedButton == MouseButton.Left && e.ClickCount == 2)
            {
                ((MainWindow)App.AppWindow).MaxAndRestoration();
            }
        }
        #endregion

        #region 右边群组或联系人详细资料界面
        private void mMail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Events may arrive on another thread, so the handler re-posts itself with the same
            // arguments to the UI dispatcher and ShowContact only touches controls on the UI
            // thread.
            if (Dispatcher.CheckAccess())
            {
                switch (e.PropertyName)
                {
                    // Only these three property names redraw the contact panel; any other change
                    // is ignored.
                    case "New":
                    case "Contact":
                    case "EISUserID":
                        ShowContact();
                        break;
                    default:
                        break;
                }
            }
            else
                Dispatcher.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => { mMail_PropertyChanged(sender, e); }));
        }

        private void mGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess())
            {
                switch (e.PropertyName)
                {
                    // Only a "Rooter" change redraws the group panel.
                    case "Rooter":
                        ShowGroup();
                        break;
                    default:
                        break;
                }
            }
            else
                Dispatcher.BeginInvoke(new System.Windows.Forms.MethodInvoker(() => { mGroup_PropertyChanged(sender, e); }));
        }

        private void ShowContact()
        {
            // The panel is built and added to grMain on first use; later calls only rebind it to
            // the current mail.
            if (mStaffInfo == null)
            {
                mStaffInfo = new ContactInfoControl();
                grMain.Children.Add(mStaffInfo);
            }
            ShowPanel(mStaffInfo, mStaffInfo.btnSelectedChat, mMail);
        }

        private void ShowGroup()
        {
            if (mGroupInfo == null)
            {
                mGroupInfo = new GroupInfoControl();
                grMain.Children.Add(mGroupInfo);
            }
            ShowPanel(mGroupInfo, mGroupInfo.btnSelectedChat, mGroup);
        }

        /// <summary>
        /// Binds the panel to data, wires its chat button and swaps the bdNoSelected placeholder
        /// for the panel.
        /// </summary>
        private void ShowPanel(UserControlMC panel, Button btnSelectedChat, object data)
        {
            panel.DataContext = data;
            // A PropertyChanged redraw shows the same item again, so the handler is removed before
            // it is attached.
            btnSelectedChat.Click -= new RoutedEventHandler(btnSelectedChat_Click);
            btnSelectedChat.Click += new RoutedEventHandler(btnSelectedChat_Click);
            panel.Visibility = Visibility.Visible;
            bdNoSelected.Visibility = Visibility.Collapsed;
        }

        private void btnSelectedChat_Click(object sender, RoutedEventArgs e)
        {
            // The panel button reuses the add-chat path, so it acts on the list's current
            // selection, not on the panel's data context.
            btnAddChat_Click(sender, e);
        }

        //取消已关注信件的事件
        private void ClearPropertyChanged()
        {
            // Runs before each new selection so events from the previous item stop redrawing
            // panels.
            if (mMail != null)
            {
                mMail.PropertyChanged -= new PropertyChangedEventHandler(mMail_PropertyChanged);
                mMail = null;
            }
            if (mGroup != null)
            {
                mGroup.PropertyChanged -= new PropertyChangedEventHandler(mGroup_PropertyChanged);
                mGroup = null;
            }
        }
        #endregion

        #region 自定义事件
        private void conContactSelect_SelectedItemChanged(object sender, EventArgs e)
        {
            // Skipped until the control is loaded and while in search mode, so items added by a
            // search do not change the panels.
            if (this.IsLoaded && mIsFilter == false)
            {
                if (conContactSelect.SelectedItems.Count == 1)
                {
                    // The chat handler is taken off every panel first; only the branch below that
                    // shows a panel adds it back.
                    if (mStaffInfo != null)
                        mStaffInfo.btnSelectedChat.Click -= new RoutedEventHandler(btnSelectedChat_Click);
                    if (mDepartmentInfo != null)
                        mDepartmentInfo.btnSelectedChat.Click -= new RoutedEventHandler(btnSelectedChat_Click);
                    if (mGroupInfo != null)
                        mGroupInfo.btnSelectedChat.Click -= new RoutedEventHandler(btnSelectedChat_Click);

                    ClearPropertyChanged();
                    // The placeholder stays visible if the item matches no branch or the contact
                    // lookup returns null.
                    bdNoSelected.Visibility = Visibility.Visible;
                    // A panel shown before is collapsed, so only the selected item's panel shows.
                    foreach (UserControlMC panel in new UserControlMC[] { mStaffInfo, mDepartmentInfo, mGroupInfo })
                        if (panel != null)
                            panel.Visibility = Visibility.Collapsed;

                    if (conContactSelect.SelectedItems[0] is EISContactTreeViewItem)
                    {
                        EISContactTreeViewItem item = ((EISContactTreeViewItem)conContactSelect.SelectedItems[0]);
                        // The EIS item is resolved to a mail contact by its employee row id; if
                        // none is found, no handler is attached and only the placeholder shows.
                        mMail = clsMailChatService.Current.GetEISContact(item.EISContactInfo.EmplRowId);
                        if (mMail != null)
                        {
                            mMail.PropertyChanged += new PropertyChangedEventHandler(mMail_PropertyChanged);
                            ShowContact();
                        }
                        else
                            mMail = null;
                    }
                    else if (conContactSelect.SelectedItems[0] is MCMail)
                    {
                        mMail = (MCMail)conContactSelect.SelectedItems[0];
                        mMail.PropertyChanged += new PropertyChangedEventHandler(mMail_PropertyChanged);
                        ShowContact();
                    }
                    else if (conContactSelect.SelectedItems[0] is MCDepartment)
                    {
                        // Departments are not watched for changes; the panel gets its department
                        // through the MCDepartment property rather than DataContext.
                        MCDepartment mcd = (MCDepartment)conContactSelect.SelectedItems[0];
                        if (mDepartmentInfo == null)
                        {
                            mDepartmentInfo = new DepartmentInfoControl();
                            grMain.Children.Add(mDepartmentInfo);
                        }
                        mDepartmentInfo.MCDepartment = mcd;
                        // Added here without ShowPanel's removal step; the removal at the top of
                        // this handler keeps it to one subscription per selection.
                        mDepartmentInfo.btnSelectedChat.Click += new RoutedEventHandler(btnSelectedChat_Click);
                        mDepartmentInfo.Visibility = Visibility.Visible;
                        bdNoSelected.Visibility = Visibility.Collapsed;
                    }
                    else if (conContactSelect.SelectedItems[0] is MCGroup)
                    {
                        mGroup = (MCGroup)conContactSelect.SelectedItems[0];
                        mGroup.PropertyChanged += new PropertyChangedEventHandler(mGroup_PropertyChanged);
                        ShowGroup();
                    }
                }
            }
        }
        #endregion

        #region 筛选联系人或群组子界面事件
        /// <summary>
        /// 是否时筛选状态
        /// </summary>
        public bool IsFilter
        {
            get { return mIsFilter; }
            set
            {
                // Setting the same value does nothing, so the IsFilter = true inside FilterItem
                // does not recurse back into the setter.
                if (value != mIsFilter)
                {
                    mIsFilter = value;

                    if (mIsFilter)
                    {
                        lblTitle.Text = "查找";
                        lblNumber.Visibility = Visibility.Collapsed;
                        // Entering search mode runs the current text at once, so text already in
                        // the box is searched again.
                        FilterItem(txtFilter.Text);
                    }
                    else
                    {
                        // Resets btnAddChat's rotation to zero about its centre.
                        btnAddChat.RenderTransform = new RotateTransform(0, btnAddChat.Width / 2, btnAddChat.Height / 2);

                        lblTitle.Text = "联系人";
                        lblNumber.Visibility = Visibility.Visible;
                        // Clearing the text and the list selection returns the list to its normal
                        // state.
                        txtFilter.Text = "";
                        conContactSelect.ClearSelected();
                    }
                }
            }
        }

        private void txtFilter_Filter(object sender, FilterEventArgs e)
        {
            FilterItem(e.Filter);
        }

        private void FilterItem(string strFilter)
        {
            // Blank or whitespace text keeps search mode but detaches and hides any filter
            // sub-view.
            if (string.IsNullOrWhiteSpace(strFilter))
            {
                lblTitle.Text = "查找";
                lblNumber.Visibility = Visibility.Collapsed;

                if (mFilterChat != null)
                {
                    mFilterChat.SelectedContactChanged -= new EventHandler(MFilterChat_SelectedContactChanged);
                    mFilterChat.Visibility = Visibility.Collapsed;
                    mFilterChat = null;
                }
            }
            else
            {
                IsFilter = true;

                // Only the one index entry returned is used: an EISContact match is resolved to a
                // tree item by SourceID, a Mail match to an MCMail, and either is added to the
                // list; a null lookup or any other type adds nothing.
                LuceneIndex li = clsLucene.Current.GetMatchItem(strFilter);
                if (li != null)
                {
                    switch (li.ItemType)
                    {
                        case EnumMailChatItemType.EISContact:
                            EISContactTreeViewItem eisItem = clsMailChatContactService.Current.GetTreeViewItem(li.SourceID);
                            if (eisItem != null)
                                conContactSelect.AddContact(eisItem);
                            break;
                        case EnumMailChatItemType.Mail:
                            MCMail mcm = clsMailChatService.Current.GetContact(li.SourceID);
                            if (mcm != null)
                                conContactSelect.AddContact(mcm);
                            break;
                    }
                }

            }
        }

        private void MFilterChat_SelectedContactChanged(object sender, EventArgs e)
        {
            if (mFilterChat != null)
            {
                // Only MCMail selections are passed to the list; other item types are ignored.
                if (mFilterChat.SelectedItem != null)
                {
                    if (mFilterChat.SelectedItem is MCMail)
                    {
                        conContactSelect.AddContact((MCMail)mFilterChat.SelectedItem);
                    }
                }
            }
        }

        //查找框的键盘响应事件
        private void txtFilter_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                // Escape leaves search mode, which clears the text and the list selection.
                case Key.Escape:
                    IsFilter = false;
                    break;
            }
        }

        //开始搜索
        public void StartSearch()
        {
            // pSearch runs on a new STA thread, finds it has no dispatcher access and posts itself
            // to the UI dispatcher, so the mode change and focus happen on the UI thread.
            System.Threading.Thread th = new System.Threading.Thread(pSearch);
            th.Name = "telChat.StartSearch";
            th.SetApartmentState(System.Threading.ApartmentState.STA);
            th.Start();
        }

        private void pSearch()
        {
            if (Dispatcher.CheckAccess())
            {
                IsFilter = true;
                txtFilter.Focus();
            }
            else
                Dispatcher.BeginInvoke(new System.Windows.Forms.MethodInvoker(pSearch));
        }

        //查找联系人框的事件
        private void txtFilter_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // A left press in the search box enters search mode.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                IsFilter = true;
            }
        }
        #endregion
  
        #region 值是否设置
        public void SelectedEISContact(EISContactTreeViewItem eisItem)
        {
            // Null arguments are ignored; the selection itself is passed to the list control.
            if (eisItem != null)
            {
                conContactSelect.SelectedEISContact(eisItem);
            }
        }

        public void SelectedMail(MCMail mcmMail)
        {
            if (mcmMail != null)
            {
                conContactSelect.SelectedMail(mcmMail);
            }
        }
        #endregion

        #region 界面状态
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Registers this control with wscControl once loaded; the selection handler also waits
            // for IsLoaded.
            if (wscControl != null)
                wscControl.CurrentUserControl = this;
        }
        #endregion

        #region 窗口大小变化
        //窗口调整大小
        private void UserControl_SizeChanged(object sender, SizeChangedEventArgs e)
        {
        }
        #endregion
    }
}
