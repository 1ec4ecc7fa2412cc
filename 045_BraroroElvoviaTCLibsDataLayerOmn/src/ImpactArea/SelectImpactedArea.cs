/*
 * Runs a stored procedure that returns the impacted areas for a point and area type, and maps its
 * rows into ImpactedAreaDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ImpactArea {
    class SelectImpactedArea : QueryBase<ImpactedAreaDto>, ISelectImpactedArea {
        public SelectImpactedArea(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper) {
            this.link.Database = "Omnia";
        }

        public double Lon { get; set; }
        public double Lat { get; set; }
        public string AreaType { get; set; }

        protected override string GetExecuteQuery() {
            // With the command type set to stored procedure, the string returned below is the
            // procedure's name, and the three values reach it as named parameters.
            link.CommandType = CommandType.StoredProcedure;
            link.AddParameter("@lon", Lon);
            link.AddParameter("@lat", Lat);
            link.AddParameter("@areaType", AreaType);
            return "dbo.ImpactArea_SelectImpactedArea";
        }
    }
}
