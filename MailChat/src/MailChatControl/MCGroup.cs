namespace MailChatControl
{
    /// <summary>
    /// 联系人列表中的群组
    /// </summary>
    public class MCGroup : MCChatGroup
    {
    }
}
