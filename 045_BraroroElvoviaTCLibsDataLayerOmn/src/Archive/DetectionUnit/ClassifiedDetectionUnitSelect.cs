/*
 * Reads classification rows from the Omnia database's CD_Classes table, ordered by parameter id
 * then progress id, with the filter picked from ParameterId when the query text is built.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.DetectionUnit
{
    public class ClassifiedDetectionUnitSelect : QueryBase<ClassifiedDetectionUnitDto>
    {
        public int ParameterId { get; set; }

        public ClassifiedDetectionUnitSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // The {0} stays literal inside the verbatim string and ParameterId goes to the base
            // overload with it. A positive value such as 7 keeps only parameter 7's rows. Zero or
            // less keeps the classes whose parameter appears in DetectionUnits.
            return base.GetExecuteQuery($@"
			   select 
			    C.GUID as [Guid],
                C.ParameterID as[ParameterId],
                C.ProgressID as [ProgressId]
			   from CD_Classes C{(ParameterId > 0
            ? @"  WHERE  ParameterID = {0}"
            : " WHERE ParameterID in (Select ParameterID from DetectionUnits)")}
    order by ParameterId,ProgressID", ParameterId);
        }
    }
}
