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
