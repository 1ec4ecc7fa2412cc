/*
 * Plausibility record handling: set and close a record, read open records for a detector id list
 * given as a single string, and save check status.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Plausability;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Plausability
{
    public interface IPlausabilityProvider
    {
        bool SetPlausability(PlausabilityData plausability);

        bool ClosePlausability(PlausabilityData plausability);

        IEnumerable<PlausabilityData> GetOpenPlausability(string detectorIdList);

        bool SavePlausabilityStatus(PlausabilityCheckStatus plausabilityCheck);

        bool SetPlausabilityGapAndConsecutiveZeros(string fake);
    }
}
