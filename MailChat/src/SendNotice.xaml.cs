/*
 * Runs a modal notice-publishing dialog as a three-step wizard inside one window: step 1 picks
 * recipients, step 2 takes a title and text, and step 3 shows a read-only preview. SendNotice
 * opens it owned by the main application window, and Window_Loaded starts it at step 1. The Next
 * and Back buttons move between steps only by calling GoStep. GoStep is the only place that
 * switches steps, so the title label, column widths and preview text always change together. The
 * close and cancel buttons both end in ToClose.
 */
using System;
using System.Ext;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ext;
using System.Windows.Ext;
using System.Windows.Markup;
using System.Windows.Media.Ext;
using System.Windows.Media.Animation;
using System.Windows.Interop;

using Tools;
using Tools.Ext;

namespace MailChat
{
    /// <summary>
    /// SendNoticeWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SendNoticeWindow : WindowMC
    {
        private bool mIsFilter;
        private FilterContactControl mFilterChat;

        public SendNoticeWindow()
        {
            InitializeComponent();
        }

        void AllCheckedMail_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
        }

        void ContactTreeViewItem_CheckedMailToMax(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 发布通知
        /// </summary>
        public static void SendNotice()
        {
            // ShowDialog blocks until the window closes, and its result is dropped, so callers get
            // nothing back from this method.
            new SendNoticeWindow { Owner = App.AppWindow }.ShowDialog();
        }

        private void Window_Closed(object sender, EventArgs e)
        {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Starting at step 1 here means only the recipient column shows on opening, whatever
            // widths the markup sets, because GoStep sets all three step columns itself.
            GoStep(1);
        }

        private int GetCanSelectedCount()
        {
            return 0;
        }

        private void ToClose()
        {
            // ShowDialog in SendNotice returns this false value, and SendNotice ignores it.
            DialogResult = false;
            Close();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            ToClose();
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            ToClose();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            ToClose();
        }

        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {

        }

        private void RowDefinition_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // MoveWindow is called only while the left button is still reported as pressed.
            if (e.LeftButton == System.Windows.Input.MouseButtonState.Pressed)
                MoveWindow();
        }

        public bool IsFilter
        {
            get { return true; }
            set { }
        }

        private void txtFilter_Filter(object sender, FilterEventArgs e)
        {
            // Only the filter text is passed on; the rest of the event data is not used.
            FilterItem(e.Filter);
        }

        private void FilterItem(string strFilter)
        {
        }

        void MFilterChat_SelectedContactChanged(object sender, EventArgs e)
        {
        }

        public void SelectedEISContact(MailChatControl.MCDepartment mcdDepartment)
        {
        }

        private void txtFilter_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.F1)
            {
                // F1 reuses the filter box's mouse-down handler with a placeholder sender and null
                // event arguments, so that handler must not read either argument.
                txtFilter_PreviewMouseDown(new object(), null);
            }
        }

        private void txtFilter_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
        }

        private void btnNext_Click(object sender, RoutedEventArgs e)
        {
            // Next on the recipient step moves to the writing step; btnNext2 and btnBack3 handle
            // the moves between steps 2 and 3.
            GoStep(2);
        }

        private void btnBack_Click(object sender, RoutedEventArgs e)
        {
            GoStep(1);
        }

        /// <summary>
        /// Steps are shown by width, not visibility: column 4 holds the recipient picker, column 3
        /// the title and text, and column 5 a read-only preview. Only the shown column gets 189, so
        /// SizeToContent shrinks the window to one panel.
        /// </summary>
        private void GoStep(int step)
        {
            // Each branch sets every step column, so the result never depends on which step was
            // shown before; any value other than 1, 2 or 3 leaves the window unchanged.
            if (step == 1)
            {
                lblTitle.Text = "发布通知 (1/2)";
                // Columns 3 to 5 must exist in grMain, because indexing a missing column
                // definition throws ArgumentOutOfRangeException.
                grMain.ColumnDefinitions[5].Width = new GridLength(0);
                grMain.ColumnDefinitions[4].Width = new GridLength(189);
                grMain.ColumnDefinitions[3].Width = new GridLength(0);
            }
            else if (step == 2)
            {
                lblTitle.Text = "发布通知 (2/2)";
                grMain.ColumnDefinitions[5].Width = new GridLength(0);
                grMain.ColumnDefinitions[4].Width = new GridLength(0);
                grMain.ColumnDefinitions[3].Width = new GridLength(189);
            }
            else if (step == 3)
            {
                // The preview is copied from the text boxes only when step 3 is entered, so edits
                // made after going back to step 2 appear only once Next is pressed again.
                tbTitlePreview.Text = tbxTitle.Text;
                tbPreview.Text = tbxNotice.Text;
                grMain.ColumnDefinitions[5].Width = new GridLength(189);
                grMain.ColumnDefinitions[4].Width = new GridLength(0);
                grMain.ColumnDefinitions[3].Width = new GridLength(0);
            }
        }

        private void btnNext2_Click(object sender, RoutedEventArgs e)
        {
            // Next on step 2 fills the preview and shows it.
            GoStep(3);
        }

        private void btnBack3_Click(object sender, RoutedEventArgs e)
        {
            // Going back from the preview shows the writing step with its text boxes untouched.
            GoStep(2);
        }

        private void usersAll_Click(object sender, RoutedEventArgs e)
        {
        }

        private void usersClear_Click(object sender, RoutedEventArgs e)
        {

        }

        private void cbType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
    }
}
