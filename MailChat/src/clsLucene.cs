/*
 * Builds an in-memory Lucene index of the EIS employees and the other mail contacts when the type
 * is first used, then answers a filter with the top-scoring match as a kind and an id. One
 * analyzer tokenizes both the indexed text and the filter, so their words line up. Later changes
 * to the service's lists are not indexed.
 */
using System;

using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Analysis.TokenAttributes;
using Lucene.Net.Analysis.Util;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;

using MailChatControl;

namespace MailChat
{
    /// <summary>
    /// 查找索引: the EIS employees and the listed mail contacts, by name and address.
    /// </summary>
    public class clsLucene
    {
        public static readonly clsLucene Current = new clsLucene(clsMailChatService.Current);

        private readonly Analyzer mAnalyzer = new StandardAnalyzer(LuceneVersion.LUCENE_48, CharArraySet.Empty);
        private readonly IndexSearcher mSearcher;

        private clsLucene(clsMailChatService service)
        {
            RAMDirectory directory = new RAMDirectory();
            // Disposing the writer commits the documents, which is why the reader is opened only
            // after this block.
            using (IndexWriter writer = new IndexWriter(directory, new IndexWriterConfig(LuceneVersion.LUCENE_48, mAnalyzer)))
            {
                foreach (MCDepartment mcd in service.Departments)
                    foreach (EISContactInfo info in mcd.Employees)
                        writer.AddDocument(NewDocument(EnumMailChatItemType.EISContact, info.EmplRowId, info.Name, info.Mail));
                foreach (MCMail mcm in service.OtherContacts)
                    writer.AddDocument(NewDocument(EnumMailChatItemType.Mail, mcm.Address, mcm.Name, mcm.Address));
            }
            mSearcher = new IndexSearcher(DirectoryReader.Open(directory));
        }

        /// <summary>
        /// Only type and id are stored and returned from a hit; name and mail are tokenized for
        /// matching only.
        /// </summary>
        private static Document NewDocument(EnumMailChatItemType type, string id, string name, string mail)
        {
            return new Document
            {
                new StringField("type", type.ToString(), Field.Store.YES),
                new StringField("id", id, Field.Store.YES),
                new TextField("name", name, Field.Store.NO),
                new TextField("mail", mail, Field.Store.NO)
            };
        }

        /// <summary>
        /// The best item whose name or address has a word starting with each word of the filter,
        /// or null when none has.
        /// </summary>
        public LuceneIndex GetMatchItem(string strFilter)
        {
            BooleanQuery query = new BooleanQuery();
            using (TokenStream ts = mAnalyzer.GetTokenStream("name", strFilter))
            {
                ICharTermAttribute term = ts.AddAttribute<ICharTermAttribute>();
                // The token stream contract needs Reset before the first IncrementToken and End
                // after the last.
                ts.Reset();
                while (ts.IncrementToken())
                {
                    BooleanQuery word = new BooleanQuery();
                    foreach (string field in new[] { "name", "mail" })
                        word.Add(new PrefixQuery(new Term(field, term.ToString())) { MultiTermRewriteMethod = MultiTermQuery.SCORING_BOOLEAN_QUERY_REWRITE }, Occur.SHOULD);
                    query.Add(word, Occur.MUST);
                }
                ts.End();
            }
            // A filter that the analyzer yields no words for, such as empty text, returns null at
            // once.
            if (query.Clauses.Count == 0)
                return null;

            ScoreDoc[] hits = mSearcher.Search(query, 1).ScoreDocs;
            if (hits.Length == 0)
                return null;
            Document doc = mSearcher.Doc(hits[0].Doc);
            return new LuceneIndex((EnumMailChatItemType)Enum.Parse(typeof(EnumMailChatItemType), doc.Get("type")), doc.Get("id"));
        }
    }
}
