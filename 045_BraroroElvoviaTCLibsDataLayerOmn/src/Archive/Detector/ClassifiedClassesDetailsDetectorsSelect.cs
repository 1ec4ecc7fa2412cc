/*
 * Builds a SELECT over CD_Classes that returns each class GUID and its Description as Value. It
 * can be narrowed to one ParameterId, and the rows map onto ClassifiedClassesDetailsDetectorsDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    public class ClassifiedClassesDetailsDetectorsSelect :
        QueryBase<ClassifiedClassesDetailsDetectorsDto>
    {
        public ClassifiedClassesDetailsDetectorsSelect(ISqlServerLink link, 
            IMapperResolver mapper)
            :base(link, mapper) 
        {
            this.link.Database = "Omnia";
        }

        public int? ParameterId { get; set; }

        protected override string GetExecuteQuery()
        {
            // A null ParameterId makes the ternary yield null, and appending null adds nothing, so
            // every class row is returned. A ParameterId of 7 appends WHERE CDC.ParameterID = 7.
            return 
                    @"
                SELECT  
	                CDC.GUID as [GUID], 
				    Description as [Value]
                FROM CD_Classes CDC
                " + (ParameterId.HasValue
                ? $@"WHERE CDC.ParameterID = {ParameterId}"
                : null);
        }
    }
}
