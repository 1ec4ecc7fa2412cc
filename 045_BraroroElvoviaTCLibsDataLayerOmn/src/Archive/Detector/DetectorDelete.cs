using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector 
{
    /// <summary>
    /// Remove command for Detector.
    /// </summary>
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.CommandBase{Braroro.Elvovia.TC.Libs.DataLayer.Archive.DetectorDto}" />
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.IDeleteCommand{Braroro.Elvovia.TC.Libs.DataLayer.Archive.DetectorDto}" />
    public class DetectorDelete : CommandBase<DetectorDto>, IDeleteCommand<DetectorDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DetectorDelete"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        public DetectorDelete(ISqlServerLink link) 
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
        protected override string GetExecuteQuery(DetectorDto dto)
        {
            // Only the Id of the dto is used.
            link.AddParameter("@AssetId", dto.Id, SqlDbType.Int);
            // This is a soft delete. The row stays with Deleted set to 1 and LastUpdate set to the
            // server time. Live selects filter on Deleted = 0.
            return "UPDATE Detectors SET Deleted = 1, LastUpdate = GETDATE() WHERE DetectorID = @AssetId";
        }
    }
}
