/*
 * Lists detectors from CD_Detectors in the Omnia database next to the classification rows that
 * share their ParameterID. The LEFT JOIN gives one row per matching class. A detector whose
 * parameter has no class still appears, with its class columns null.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    public class ClassifiedDetectorsSelect : QueryBase<ClassifiedDetectorsDto>
    {
        public int DetectorId { get; set; }

        public ClassifiedDetectorsSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Omnia";
        }

        protected override string GetExecuteQuery() 
        {
            // The WHERE text is appended only through the base overload, which gets the DetectorId
            // > 0 result as its flag and DetectorId as the value for {0}.
            return
                $@"
            SELECT  
		        CDD.DetectorID as [DetectorId]
                ,CDD.ParameterID as[ParameterId]
	            ,CDC.GUID as [Guid]
                ,CDC.ProgressID as [ProgressId]
            FROM CD_Detectors CDD
            LEFT JOIN 
                CD_Classes CDC ON CDD.ParameterID=CDC.ParameterID
        " + base.GetExecuteQuery(DetectorId > 0, "WHERE CDD.DetectorID = {0}", DetectorId);
        }
    }
}
