using System.Windows;
using System.Windows.Input;

namespace MailChat;

public enum ContactTreeViewItemType
{
	/// <summary>
	/// None is zero, the default, so an unset value reads as None.
	/// </summary>
	None,
	Company,
	Mail,
	Group
}

/// <summary>
/// 主窗口: the contact panel, with the notice and shortcut buttons below it.
/// </summary>
public partial class MainWindow : WindowMC
{
	public MainWindow()
	{
		InitializeComponent();
	}

	/// <summary>
	/// 最大化或还原
	/// </summary>
	public void MaxAndRestoration()
	{
		WindowState = WindowState == WindowState.Maximized ? WindowState.Normal : WindowState.Maximized;
	}

	private void Window_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.F1)
			conContact.StartSearch();
	}

	private void btnSendNotice_Click(object sender, RoutedEventArgs e)
	{
		SendNoticeWindow.SendNotice();
	}

	private void btnShortcut_Click(object sender, RoutedEventArgs e)
	{
		new ShortcutInfoWindow { Owner = this }.ShowDialog();
	}
}
