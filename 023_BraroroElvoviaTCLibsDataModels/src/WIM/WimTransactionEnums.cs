/*
 * Enums for WIM transactions: image kinds with front and rear variants, and legal statuses from
 * overall limits down to single axles.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels.WIM
{
    public enum WimTransactionImageType
    {
        Overview,
        ANPR,

        OverviewRear,
        ANPRRear,
        ROIRear,
        ROI
    }

    public enum WimTransactionLegalStatuses
    {
        OverLength,
        OverSpeed,
        OutOfLane,

        OverGrossWeight,
        OverHeight,

        AxleOverWeight,

        /// <summary>
        /// Implicit values continue, so Axle1OverWeight is 6.
        /// </summary>
        Axle1OverWeight,
        Axle2OverWeight,
        Axle3OverWeight,
        Axle4OverWeight,
        Axle5OverWeight,
        Axle6OverWeight,
        Axle7OverWeight,
        Axle8OverWeight
    }

}
