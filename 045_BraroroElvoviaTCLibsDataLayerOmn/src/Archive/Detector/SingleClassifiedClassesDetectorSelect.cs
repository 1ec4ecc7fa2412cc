/*
 * Returns the classes attached to one detector. The detector row in CD_Detectors is joined on its
 * ParameterID to CD_Classes. Each match gives a row with the detector id, the parameter id, the
 * class GUID and the progress value.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    public class SingleClassifiedClassesDetectorSelect : QueryBase<ClassifiedClassesDetectorsDto>, ISingleClassifiedClassesSelect<ClassifiedClassesDetectorsDto>
    {
        public int ParameterId { get; set; }
        public SingleClassifiedClassesDetectorSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        

        protected override string GetExecuteQuery()
        {
            // The ParameterId value is matched against CD_Detectors.DetectorID. Because of the
            // LEFT JOIN, a detector with no classes still yields one row with null Guid and
            // ProgressId, and an unknown id yields none.
            link.AddParameter("@ParameterID", ParameterId, SqlDbType.Int);
            return @"
            SELECT  
		        CDD.DetectorID as [DetectorId]
                ,CDD.ParameterID as[ParameterId]
	            ,CDC.GUID as [Guid]
                ,CDC.ProgressID as [ProgressId]
            FROM CD_Detectors CDD
            LEFT JOIN 
                CD_Classes CDC ON CDD.ParameterID=CDC.ParameterID
            WHERE CDD.DetectorID = @ParameterID
            ";       
        }

    }
}
