/*
 * Loads the contact file once, in the static initializer. It builds the departments with their
 * employees, the mail contacts, and the groups, whose members point at those contacts. Lookups
 * then search the loaded lists by address or by employee id. A missing or malformed file makes the
 * load throw, so every use of the type fails.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

using MailChatControl;

namespace MailChat
{
    /// <summary>
    /// The contact data: departments with their EIS employees, mail contacts and groups, read from
    /// Contacts.xml beside the program.
    /// </summary>
    public class clsMailChatService
    {
        public static readonly clsMailChatService Current =
            new clsMailChatService(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Contacts.xml"));

        public List<MCDepartment> Departments { get; private set; }
        public List<MCMail> Contacts { get; private set; }
        public List<MCGroup> Groups { get; private set; }

        private clsMailChatService(string strFile)
        {
            XElement root = XElement.Load(strFile);
            Departments = root.Elements("Department").Select(d =>
            {
                // Casting an absent attribute to string yields null rather than throwing, so a
                // missing attribute leaves a null value.
                MCDepartment mcd = new MCDepartment { Name = (string)d.Attribute("Name") };
                mcd.Employees.AddRange(d.Elements("Employee").Select(e => new EISContactInfo
                {
                    EmplRowId = (string)e.Attribute("EmplRowId"),
                    Name = (string)e.Attribute("Name"),
                    Mail = (string)e.Attribute("Mail")
                }));
                return mcd;
            }).ToList();
            // Contacts is filled before Groups because group members and owners are resolved
            // through GetContact against it.
            Contacts = root.Elements("Mail").Select(m => new MCMail
            {
                Name = (string)m.Attribute("Name"),
                Address = (string)m.Attribute("Address"),
                EISUserID = (string)m.Attribute("EISUserID")
            }).ToList();
            Groups = root.Elements("Group").Select(g =>
            {
                MCGroup group = new MCGroup { Name = (string)g.Attribute("Name") };
                // An address with no matching contact adds null to Members or sets a null Rooter.
                group.Members.AddRange(g.Elements("Member").Select(m => GetContact((string)m.Attribute("Address"))));
                group.Rooter = GetContact((string)g.Attribute("Rooter"));
                return group;
            }).ToList();
        }

        /// <summary>
        /// The mail contacts that are no employee's.
        /// </summary>
        public IEnumerable<MCMail> OtherContacts
        {
            // Evaluated anew on each enumeration; a contact with any EISUserID is left out.
            get { return Contacts.Where(m => string.IsNullOrEmpty(m.EISUserID)); }
        }

        public MCMail GetContact(string strAddress)
        {
            // Returns the first exact, case-sensitive address match, or null.
            return Contacts.Find(m => m.Address == strAddress);
        }

        /// <summary>
        /// The mail contact of the employee, or null when he has none.
        /// </summary>
        public MCMail GetEISContact(string emplRowId)
        {
            return Contacts.Find(m => m.EISUserID == emplRowId);
        }
    }
}
