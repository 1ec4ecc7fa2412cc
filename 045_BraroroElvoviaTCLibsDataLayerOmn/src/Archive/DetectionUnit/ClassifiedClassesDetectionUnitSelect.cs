/*
 * Reads every CD_Classes row whose ParameterID belongs to some detection unit and maps it to
 * ClassifiedClassesBaseDto. The SQL goes through the base GetExecuteQuery. Rows are sorted by
 * parameter and then by progress, so each unit's classes arrive together and in progress order.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.DetectionUnit
{
    public class ClassifiedClassesDetectionUnitSelect : QueryBase<ClassifiedClassesBaseDto>
    {
        public ClassifiedClassesDetectionUnitSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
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
               WHERE ParameterID in (Select ParameterID from DetectionUnits)
               order by ParameterId,ProgressID");
        }
    }
}
