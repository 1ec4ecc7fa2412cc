/*
 * Reads detector measurements for a time window from the Omnia tables as DataLakeMeasurementDto
 * rows. GetExecuteQuery builds one SQL batch that unites two sources, each joined to detector
 * parameters for its period. The first source is the TM detector measures joined with their AVC
 * measures, and the second is the CD classified counts. The two private helpers turn the inherited
 * From and To bounds into extra WHERE conditions, one per source alias, and the base overload
 * places them at {0} and {1}. A bound left at DateTime.MinValue adds no condition.
 */
using System;
using System.Globalization;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class DataLakeMeasurementSelect : MeasurementSelectBase<DataLakeMeasurementDto>
    {
        public DataLakeMeasurementSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
        }

        protected override string GetExecuteQuery()
        {
            // SET DATEFORMAT ymd makes the server read the yyyy-MM-dd literals as year-month-day
            // whatever the session language. The CTE filter on tdm.[Timestamp] drops rows found
            // only in TM_DetectorAVCMeasures, because their tdm side is NULL. Missing values
            // become -1, and the second part has no occupancy, accuracy, gap or headway, so it
            // sends -1 for all four. Only the second part fills ClassUid. UNION removes rows that
            // are identical in every column.
            return base.GetExecuteQuery($@"
            SET DATEFORMAT ymd;

            WITH FullMeasurementAll (DetectorID, [Timestamp], Vehicles, Speed, Occupancy, Accuracy, Gap, Headway, [Length]) AS (
	            SELECT 
		            ISNULL(tdm.DetectorID, tdam.DetectorID) AS DetectorID
		            , ISNULL(tdm.[Timestamp], tdam.[Timestamp]) AS [Timestamp]
		            , tdm.Vehicles
	                , tdm.Speed
	                , tdm.Occupancy
	                , tdm.Accuracy
	                , tdam.Gap
	                , tdam.Headway
	                , tdam.[Length]
	            FROM TM_DetectorMeasures tdm
	            FULL JOIN TM_DetectorAVCMeasures tdam ON tdm.DetectorID = tdam.DetectorID AND tdm.[Timestamp] = tdam.[Timestamp]
                WHERE tdm.[Timestamp] IS NOT NULL {{0}}
            )
            SELECT 
                fma.DetectorID
                , tdp.TimeResolution Period
                , fma.[Timestamp]
                , ISNULL(fma.Vehicles, -1) Vehicles
                , ISNULL(fma.Speed, -1) Speed
                , ISNULL(fma.Occupancy, -1) Occupancy
                , ISNULL(fma.Accuracy, -1) Accuracy
                , ISNULL(fma.Gap, -1) Gap
                , ISNULL(fma.Headway, -1) Headway
                , ISNULL(fma.[Length], -1) [Length]
                , null ClassUid
            FROM FullMeasurementAll fma
            LEFT JOIN TM_DetectorParameters tdp ON fma.DetectorID = tdp.DetectorID 
            UNION
            SELECT 
	            fma.DetectorID
                , tdp.TimeResolution Period
	            , fma.[Timestamp]
                , ISNULL(fma.Counts, -1) Vehicles
                , ISNULL(fma.Speed, -1) Speed
                , -1 Occupancy 
                , -1 Accuracy
                , -1 Gap
                , -1 Headway
                , ISNULL(fma.[Length], -1) [Length]
                , cc.GUID ClassUid
            FROM CD_DetectorMeasures fma 
            LEFT JOIN TM_DetectorParameters tdp ON fma.DetectorID = tdp.DetectorID 
            LEFT JOIN CD_Classes cc ON fma.ClassID = cc.ClassID 
            WHERE fma.[Timestamp] IS NOT NULL {{1}}",
                GetCteWhereTimestamp(),
                GetWhereTimestamp());
        }

        /// <summary>
        /// Builds the bounds for the CD_DetectorMeasures part, using its fma alias. The lower bound
        /// is exclusive, the upper bound is inclusive, and seconds are replaced by 00 in invariant
        /// culture. For example, a To whose time is 10:15:42 is written as 10:15:00, so later
        /// readings in that minute are excluded.
        /// </summary>
        private string GetWhereTimestamp()
        {
            var ret = string.Empty;
            if (From != DateTime.MinValue)
            {
                ret += $@"AND fma.[Timestamp] > '{From.ToString("yyyy-MM-dd HH:mm:00", CultureInfo.InvariantCulture)}'";
            }
            if (To != DateTime.MinValue)
            {
                ret += $@"AND fma.[Timestamp] <= '{To.ToString("yyyy-MM-dd HH:mm:00", CultureInfo.InvariantCulture)}'";
            }
            return ret;
        }

        /// <summary>
        /// Applies the same bounds as GetWhereTimestamp, but on the tdm alias inside the CTE. The
        /// two helpers must stay in step, or the two halves of the UNION cover different windows.
        /// </summary>
        private string GetCteWhereTimestamp()
        {
            var ret = string.Empty;
            if (From != DateTime.MinValue)
            {
                ret += $@"AND tdm.[Timestamp] > '{From.ToString("yyyy-MM-dd HH:mm:00", CultureInfo.InvariantCulture)}'";
            }
            if (To != DateTime.MinValue)
            {
                ret += $@"AND tdm.[Timestamp] <= '{To.ToString("yyyy-MM-dd HH:mm:00", CultureInfo.InvariantCulture)}'";
            }
            return ret;
        }
    }
}
