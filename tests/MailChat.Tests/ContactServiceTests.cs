/*
 * Exercises search, contact lookup and chat creation against the shipped contact file through the
 * static singletons. Every test therefore shares the loaded data and the caches, and the
 * instance-identity checks rely on those caches persisting between calls.
 */
using MailChatControl;
using Xunit;

namespace MailChat.Tests
{
    /// <summary>
    /// The contact panel's search and chat, through the services it calls, on the shipped
    /// Contacts.xml.
    /// </summary>
    public class ContactServiceTests
    {
        [Fact]
        public void SearchFindsAnEmployeeByPartOfHisChineseName()
        {
            // A Han character is its own token, so a single character matches as a prefix of a
            // name's word.
            LuceneIndex li = clsLucene.Current.GetMatchItem("芳");

            Assert.Equal(EnumMailChatItemType.EISContact, li.ItemType);
            Assert.Equal("E003", li.SourceID);
        }

        [Fact]
        public void SearchFindsAMailContactByPartOfItsAddress()
        {
            // The dotted filter stays one token and is a prefix of the address's local part, which
            // the analyzer also keeps as one word.
            LuceneIndex li = clsLucene.Current.GetMatchItem("anna.sm");

            Assert.Equal(EnumMailChatItemType.Mail, li.ItemType);
            Assert.Equal("anna.smith@partner.example.org", li.SourceID);
            Assert.Equal("Anna Smith", clsMailChatService.Current.GetContact(li.SourceID).Name);
        }

        [Fact]
        public void SearchNeedsEveryWordAndGivesNullWithoutAMatch()
        {
            // Both characters become required words and no single entry holds both, so there is no
            // hit.
            Assert.Null(clsLucene.Current.GetMatchItem("张芳"));
            Assert.Null(clsLucene.Current.GetMatchItem("nobody"));
            // Two words, both required, each matched as a prefix.
            Assert.Equal("E004", clsLucene.Current.GetMatchItem("peter bro").SourceID);
        }

        [Fact]
        public void GetEISContactGivesTheEmployeesMailContactOrNull()
        {
            Assert.Equal("zhangwei@example.com", clsMailChatService.Current.GetEISContact("E001").Address);
            // E002 has no mail contact, which the last lines of the chat test rely on.
            Assert.Null(clsMailChatService.Current.GetEISContact("E002"));
        }

        [Fact]
        public void GetTreeViewItemGivesOneInstancePerEmployee()
        {
            EISContactTreeViewItem item = clsMailChatContactService.Current.GetTreeViewItem("E002");

            Assert.Equal("李娜", item.EISContactInfo.Name);
            // The second call returns the same instance, from the service's cache.
            Assert.Same(item, clsMailChatContactService.Current.GetTreeViewItem("E002"));
            Assert.Null(clsMailChatContactService.Current.GetTreeViewItem("E999"));
        }

        [Fact]
        public void CreateChatFromHeaderMakesOneChatPerContact()
        {
            MCMail mcm = clsMailChatService.Current.GetContact("chenjing@partner.example.org");
            MCChatGroup chat = clsMailChatContactService.Current.CreateChatFromHeader(mcm);

            Assert.Same(mcm, Assert.Single(chat.Members));
            // The second call finds the stored one-member chat by address instead of making
            // another.
            Assert.Same(chat, clsMailChatContactService.Current.CreateChatFromHeader(mcm));
        }

        [Fact]
        public void CreateChatFromHeaderForAnEmployeeChatsWithHisMailContact()
        {
            EISContactTreeViewItem zhang = clsMailChatContactService.Current.GetTreeViewItem("E001");
            MCChatGroup chat = clsMailChatContactService.Current.CreateChatFromHeader(zhang);

            Assert.Same(clsMailChatService.Current.GetEISContact("E001"), Assert.Single(chat.Members));
            Assert.Same(chat, clsMailChatContactService.Current.CreateChatFromHeader(zhang));

            // With no mail contact, the chat member is built from the employee's own EIS address.
            EISContactTreeViewItem li = clsMailChatContactService.Current.GetTreeViewItem("E002");
            Assert.Equal("lina@example.com", Assert.Single(clsMailChatContactService.Current.CreateChatFromHeader(li).Members).Address);
        }
    }
}
