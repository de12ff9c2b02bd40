using System.Windows;

namespace MailChat
{
    /// <summary>
    /// App.xaml 的交互逻辑: it opens the main window, whose contact list reads the contact data.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// 主窗口
        /// </summary>
        public static Window AppWindow
        {
            get { return Current.MainWindow; }
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            new MainWindow().Show();
        }
    }
}
