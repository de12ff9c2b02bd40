namespace MailChat
{
    public enum EnumMailChatItemType
    {
        EISContact,
        Mail
    }

    /// <summary>
    /// 查找结果: the kind of the item found and its id (EmplRowId or mail address)
    /// </summary>
    public class LuceneIndex
    {
        public LuceneIndex(EnumMailChatItemType itemType, string sourceID)
        {
            ItemType = itemType;
            SourceID = sourceID;
        }

        public EnumMailChatItemType ItemType { get; private set; }
        public string SourceID { get; private set; }
    }
}
