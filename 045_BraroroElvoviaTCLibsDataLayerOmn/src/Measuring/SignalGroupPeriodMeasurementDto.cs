/*
 * Green period of a signal group: controller and progress ids, status time, the StartGreen value
 * and the Duration. IMeasurementDto.Id maps to ControllerId.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class SignalGroupPeriodMeasurementDto : ISignalGroupMeasurement
    {
        public int ControllerId { get; set; }
        public int ProgressId { get; set; }
        public DateTime StatusTime { get; set; }
        public int StartGreen { get; set; }
        public double Duration { get; set; }

        int IMeasurementDto.Id
        {
            get => ControllerId;
            set => ControllerId = value;
        }
    }
}
