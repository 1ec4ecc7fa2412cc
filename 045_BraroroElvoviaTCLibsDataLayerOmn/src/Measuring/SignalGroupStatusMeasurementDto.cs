/*
 * Colour status of one signal group at one time, with the colour kept as its numeric id;
 * IMeasurementDto.Id maps to SignalGroupID.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class SignalGroupStatusMeasurementDto : IMeasurementDto
    {
        public int SignalGroupID { get; set; }
        public DateTime StatusTime { get; set; }
        public int SignalGroupColorID { get; set; }
        int IMeasurementDto.Id
        {
            get => SignalGroupID;
            set => SignalGroupID = value;
        }
    }
}
