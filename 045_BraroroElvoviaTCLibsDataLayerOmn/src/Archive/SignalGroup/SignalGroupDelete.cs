using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.SignalGroup 
{
    /// <summary>
    /// Remove command for SignalGroup.
    /// </summary>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.CommandBase{SignalGroupDto}" />
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.IDeleteCommand{SignalGroupDto}" />
    public class SignalGroupDelete : CommandBase<SignalGroupDto>, IDeleteCommand<SignalGroupDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SignalGroupDelete"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        public SignalGroupDelete(ISqlServerLink link) 
            : base(link)
        {
            // The delete targets the Omnia database.
            link.Database = "Omnia";
        }

        /// <summary>
        /// Gets the json value to insert by concrete driver, implemented method calls the provided method call function.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <returns>
        /// Json value that should be inserted into data base when calling <see cref="O:CommandBase`1.Execute" /> or property if driver is streaming
        /// </returns>
        protected override string GetExecuteQuery(SignalGroupDto dto)
        {
            // Only the Id of the dto is used.
            link.AddParameter("@AssetId", dto.Id, SqlDbType.Int);
            // This is a soft delete. The row remains, Deleted becomes 1 and LastUpdate takes the
            // server time. An unknown id updates no rows.
            return "UPDATE SignalGroups SET Deleted = 1, LastUpdate = GETDATE() WHERE SignalGroupID = @AssetId";
        }
    }
}
