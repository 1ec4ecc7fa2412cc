/*
 * Soft-deletes a measurement station. Instead of the Commons helper used for the other devices, it
 * issues its own UPDATE that sets Deleted to 1 and LastUpdate to the server time on the row
 * matching dto.Id. The row stays in the table, and the single-station select skips it through its
 * Deleted=0 filter.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.MeasurementStation
{
    public class MeasurementStationDelete : CommandBase<MeasurementStationDto>, IDeleteCommand<MeasurementStationDto>
    {
        public MeasurementStationDelete(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(MeasurementStationDto dto)
        {
            link.AddParameter("@AssetId", dto.Id, SqlDbType.Int);
            return "UPDATE MeasurementStations SET Deleted = 1, LastUpdate = GETDATE() WHERE MeasurementStationID = @AssetId";
        }
    }
}
