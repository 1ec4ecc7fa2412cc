/*
 * Fetches the cameras nearest to a point through a stored procedure on the Omnia database and maps
 * each row to Camera.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.WorkflowManager;
    using Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager;
    using System.Data;

    public class NearestCameraSelect : QueryBase<Camera>, INearestCameraSelect
    {
        public NearestCameraSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public int? Total { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.StoredProcedure;
            // Longitude goes to the X parameter and Latitude to the Y parameter, so swapping the
            // two properties swaps the axes.
            link.AddParameter("LOCATION_X_1", Longitude);
            link.AddParameter("LOCATION_Y_1", Latitude);
            // An unset Total falls back to 10; for example, Total = 3 sends 3 and null sends 10.
            link.AddParameter("TopN", Total.GetValueOrDefault(10));
            return "dbo.WM_GetNearestCameras";
        }
    }
}
