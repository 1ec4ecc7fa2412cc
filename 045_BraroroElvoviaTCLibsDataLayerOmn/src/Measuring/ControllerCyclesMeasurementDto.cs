/*
 * Holds one controller cycle reading, in which any of the four nullable fields may be absent.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class ControllerCyclesMeasurementDto : IMeasurementDto
    {
        public int ControllerID { get; set; }
        public DateTime StatusTime { get; set; }
        public int? CycleLen { get; set; }
        public int? BaseCounter { get; set; }
        public int? WorkCounter { get; set; }
        public int? Stage { get; set; }

        /// <summary>
        /// Maps the interface Id onto ControllerID, so setting either one changes both.
        /// </summary>
        int IMeasurementDto.Id { get => ControllerID; set => ControllerID = value; }
    }
}
