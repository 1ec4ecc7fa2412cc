/*
 * Builds the user query: one user by name when Username holds text, otherwise every user, with the
 * same columns either way.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users {
    public class UsersSelect : QueryBase<UserDto>, IUsersSelect {
        public UsersSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper) {
            this.link.Database = "Omnia";
        }

        public string Username { get; set; }

        protected override string GetExecuteQuery() {
            // A null, empty or whitespace Username falls through to the unfiltered query.
            // Otherwise the name is matched exactly, with single quotes doubled.
            if (!string.IsNullOrWhiteSpace(this.Username)) {
                return $@"SELECT 
                   [UserID]
                  ,[UserName]
                  ,[FirstName]
                  ,[LastName]
                  ,[Password]
                  ,[DefaultPage]
                  ,[WebLanguage]
                  ,[ServerID]
                  ,[Enabled]
                  ,[EMail]
              FROM [dbo].[Users] WHERE [UserName] = '{Username.Replace("'", "''")}'";
            }

            return queryString;
        }



        /// <summary>
        /// Keeps the same columns as the filtered query above, so both results map to UserDto in
        /// the same way.
        /// </summary>
        const string queryString = @"SELECT 
                   [UserID]
                  ,[UserName]
                  ,[FirstName]
                  ,[LastName]
                  ,[Password]
                  ,[DefaultPage]
                  ,[WebLanguage]
                  ,[ServerID]
                  ,[Enabled]
                  ,[EMail]
              FROM [dbo].[Users]";

    }
}
