/*
 * Carries one detector's ID, its last plausibility status (which may be null) and the time that
 * status was last updated.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Plausability
{
    public class UpdateLastPlausabilityStatusDto
    {
        public int DetectorID { get; set; }

        public int? LastPlausabilityStatus { get; set; }

        public DateTime LastPlausabilityStatusLastUpdate { get; set; }
    }
}
