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
/// 主窗口: the contact panel.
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
}
