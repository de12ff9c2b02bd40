/*
 * Plain settable data for one EIS employee: row id, name and mail address.
 */
namespace MailChat
{
    /// <summary>
    /// EIS 员工
    /// </summary>
    public class EISContactInfo
    {
        public string EmplRowId { get; set; }
        public string Name { get; set; }
        public string Mail { get; set; }
    }
}
