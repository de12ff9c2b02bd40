/*
 * Shows a modal dialog where the user chooses between a default and a custom option, and the
 * custom settings grid is enabled only while the custom radio button is chosen. The confirming
 * button picks GenerateDefault or GenerateCustom from the radio state, and both end through
 * CloseThis.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using Microsoft.WindowsAPICodePack.Shell;

using MailChatControl;
using Microsoft.WindowsAPICodePack.Shell.PropertySystem;

namespace MailChat
{
    /// <summary>
    /// ShortcutInfoWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ShortcutInfoWindow : WindowMC
    {
        public ShortcutInfoWindow()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // The close button reports false, unlike the confirming path through CloseThis.
            DialogResult = false;
            Close();
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            MoveWindow();
        }

        private void rb_default_Click(object sender, RoutedEventArgs e)
        {
            // A disabled grid stays visible but takes no input while the default option is chosen.
            gd_custom.IsEnabled = false;
        }

        private void rb_custom_Click(object sender, RoutedEventArgs e)
        {
            gd_custom.IsEnabled = true;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so an unchecked or indeterminate custom button both
            // take the default path.
            if (rb_custom.IsChecked == true)
            {
                GenerateCustom();
            }
            else
            {
                GenerateDefault();
            }
        }

        private void GenerateDefault()
        {
            CloseThis();
        }

        private void GenerateCustom()
        {
            CloseThis();
        }

        private void CloseThis()
        {
            // Only confirming with OK reports true; the close button reports false.
            DialogResult = true;
            Close();
        }
    }
}
