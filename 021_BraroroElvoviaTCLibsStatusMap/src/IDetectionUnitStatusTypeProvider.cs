using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.StatusMap
{
    /// <summary>
    /// Last detection status of each detection unit, per source system (e.g. "MVDS").
    /// </summary>
    public interface IDetectionUnitStatusTypeProvider
    {
        /// <summary>
        /// Null when no status was stored for the unit and source.
        /// </summary>
        DetectionUnitStatusType Get(int detectionUnitId, string source);

        void Set(int detectionUnitId, string source, DetectionUnitStatusType status);
    }
}
