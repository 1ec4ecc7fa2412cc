/*
 * Looks up the Tlc records nearest to a point through a stored procedure on the Omnia database,
 * using the same parameter layout as the camera lookup.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager;
    using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;
    using System.Data;

    public class NearestTLCSelect : QueryBase<Tlc>, INearestTLCSelect
    {
        public NearestTLCSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public int? Total { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // X takes Longitude and Y takes Latitude, and these parameter names have no @ prefix.
            link.AddParameter("LOCATION_X_1", Longitude);
            link.AddParameter("LOCATION_Y_1", Latitude);
            // A null Total sends 10; otherwise Total's own value is sent.
            link.AddParameter("TopN", Total.GetValueOrDefault(10));
            return "dbo.WM_GetNearestTLCS";
        }
    }
}
