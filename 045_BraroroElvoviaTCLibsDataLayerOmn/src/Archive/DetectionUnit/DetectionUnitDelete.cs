using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.DetectionUnit
{
    /// <summary>
    /// Remove command for DetectionUnit.
    /// </summary>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.CommandBase{Braroro.Elvovia.TC.Libs.DataLayer.Archive.DetectionUnitDto}" />
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.IDeleteCommand{Braroro.Elvovia.TC.Libs.DataLayer.Archive.DetectionUnitDto}" />
    public class DetectionUnitDelete : CommandBase<DetectionUnitDto>, IDeleteCommand<DetectionUnitDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DetectionUnitDelete"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        public DetectionUnitDelete(ISqlServerLink link) 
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
        protected override string GetExecuteQuery(DetectionUnitDto dto)
        {
            // Only the Id of the dto is used.
            link.AddParameter("@AssetId", dto.Id, SqlDbType.Int);
            // This is a soft delete. The row stays with Deleted set to 1 and LastUpdate set to the
            // server time. An unknown id changes nothing.
            return "UPDATE DetectionUnits SET Deleted = 1, LastUpdate = GETDATE() WHERE DetectionUnitID = @AssetId";
        }
    }
}
