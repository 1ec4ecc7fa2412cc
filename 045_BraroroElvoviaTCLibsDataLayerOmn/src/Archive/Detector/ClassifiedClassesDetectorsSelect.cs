/*
 * Reads detectors joined to their classes by ParameterID. Each row carries the detector id, the
 * parameter id, the class GUID and the class ProgressID.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.Detector
{
    public class ClassifiedClassesDetectorsSelect :
        QueryBase<ClassifiedClassesDetectorsDto>,
        IClassifiedClassesSelect<ClassifiedClassesDetectorsDto>
    {
        public ClassifiedClassesDetectorsSelect(ISqlServerLink link, 
            IMapperResolver mapper)
            :base(link, mapper) 
        {
            this.link.Database = "Omnia";
        }

        public int? ParameterId { get; set; }
        public DeviceType Type { get; set; }

        protected override string GetExecuteQuery()
        {
            // The LEFT JOIN keeps a detector that has no class row, leaving Guid and ProgressId
            // null. A parameter with several classes gives one row per class. Despite its name,
            // ParameterId is matched against CDD.DetectorID, so setting it to 12 limits the output
            // to detector 12.
            return @"
            SELECT  
		        CDD.DetectorID as [DetectorId],
                CDD.ParameterID as[ParameterId],
	            CDC.GUID as [Guid],
                CDC.ProgressID as [ProgressId]
            FROM CD_Detectors CDD
            LEFT JOIN 
                CD_Classes CDC ON CDD.ParameterID = CDC.ParameterID
            " + (ParameterId.HasValue
                ? $@"WHERE CDD.DetectorID = {ParameterId}"
                : null);
        }
    }
}
