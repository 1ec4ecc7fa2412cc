/*
 * Selects contact rows from NS_Contacts in the Omnia database, optionally narrowed to a single
 * GUID.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Contacts
{
    public class ContactsSelect : QueryBase<ContactDto>, IContactsSelect
    {
        public ContactsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public string Uid { get; set; }

        protected override string GetExecuteQuery()
        {
            // The WHERE clause is added only when Uid has non-blank text, so a null, empty or
            // whitespace Uid returns every contact. Single quotes in Uid are doubled so the value
            // stays inside the literal.
            return @"SELECT 
                   [ContactID]
                  ,[FirstName]
                  ,[LastName]
                  ,[DisplayName]
                  ,[Sms]
                  ,[Email]
                  ,[SmsEnabled]
                  ,[EmailEnabled]
                  ,[GUID]
              FROM [dbo].[NS_Contacts]"
            + base.GetExecuteQuery(!string.IsNullOrWhiteSpace(Uid), " WHERE [GUID] = '{0}'", Uid?.Replace("'", "''"));
        }
    }
}
