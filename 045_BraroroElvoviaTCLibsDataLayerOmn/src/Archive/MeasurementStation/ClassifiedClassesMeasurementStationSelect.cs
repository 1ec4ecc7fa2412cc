/*
 * Reads every CD_Classes row whose ParameterID belongs to some measurement station and maps it to
 * ClassifiedClassesBaseDto. The SQL goes through the base GetExecuteQuery. Rows are sorted by
 * parameter and then by progress, so each station's classes arrive together and in progress order.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.MeasurementStation
{
    public class ClassifiedClassesMeasurementStationSelect : QueryBase<ClassifiedClassesBaseDto>
    {
        public ClassifiedClassesMeasurementStationSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return base.GetExecuteQuery(@"
			   select 
			    C.GUID as [Guid],
                C.ParameterID as[ParameterId],
                C.ProgressID as [ProgressId]
			   from CD_Classes C
               WHERE ParameterID in (Select ParameterID from MeasurementStations)
               order by ParameterId,ProgressID");
        }
    }
}
