/*
 * Minimize and close act on the window that contains CurrentUserControl, so it must be set before
 * they are clicked. Maximize always goes to the application's main window.
 */
using System.Windows;

namespace MailChat
{
    /// <summary>
    /// 最小化、最大化、关闭按钮 of the window that holds CurrentUserControl.
    /// </summary>
    public partial class WindowStateControl : UserControlMC
    {
        public WindowStateControl()
        {
            InitializeComponent();
        }

        public UserControlMC CurrentUserControl { get; set; }

        private void btnMin_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(CurrentUserControl).WindowState = WindowState.Minimized;
        }

        private void btnMax_Click(object sender, RoutedEventArgs e)
        {
            ((MainWindow)App.AppWindow).MaxAndRestoration();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            Window.GetWindow(CurrentUserControl).Close();
        }
    }
}
