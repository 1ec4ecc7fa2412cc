/*
 * Declares plausibility writes: setting and closing a record, reading open ones for a detector id
 * list passed as one string, and saving a check status.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Plausability;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Plausability
{
    public interface IPlausabilityAgent
    {
        bool SetPlausability(PlausabilityData plausability);
        bool ClosePlausability(PlausabilityData plausability);
        IEnumerable<PlausabilityData> GetOpenPlausability(string detectorIdList);
        bool SavePlausabilityStatus(PlausabilityCheckStatus plausabilityCheck);
        bool SetPlausabilityGapAndConsecutiveZeros(string fake);
    }
}
