/*
 * Green-split measurement for one controller and progress id; IMeasurementDto.Id maps to
 * ControllerId.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class SignalGroupGreenSplitsMeasurementDto : ISignalGroupMeasurement
    {
        public int ControllerId { get; set; }
        public int ProgressId { get; set; }
        public DateTime Timestamp { get; set; }
        public double GreenDuration { get; set; }
        public double NonGreenDuration { get; set; }
        public double? Accuracy { get; set; }

        int IMeasurementDto.Id
        {
            get => ControllerId;
            set => ControllerId = value;
        }

        /// <summary>
        /// Builds a one-line log text. Timestamp uses the u pattern (date, time to the second,
        /// trailing Z, no time-zone conversion). The durations use N, e.g. 1234.5 shows as 1,234.50
        /// under a culture with comma grouping. A null Accuracy leaves nothing after its colon.
        /// </summary>
        public override string ToString()
        {
            return
                $"{nameof(ControllerId)}:{ControllerId} " +
                $"{nameof(ProgressId)}:{ProgressId} " +
                $"{nameof(Timestamp)}:{Timestamp:u} " +
                $"{nameof(GreenDuration)}:{GreenDuration:N} " +
                $"{nameof(NonGreenDuration)}:{NonGreenDuration:N} " +
                $"{nameof(Accuracy)}:{Accuracy:N} ";


        }
    }
}
