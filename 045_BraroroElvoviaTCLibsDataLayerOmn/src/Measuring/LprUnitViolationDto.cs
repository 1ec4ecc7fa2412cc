/*
 * Holds one plate recognition violation: the unit id, when the violation happened, a type id, the
 * plate text, and two images as raw bytes.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Measuring;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public class LprUnitViolationDto : IMeasurementDto
    {
        public int LprUnitId { get; set; }
        public DateTime ViolationDatetime { get; set; }
        /// <summary>
        /// The insert ignores this value and always stores 1, and the select always returns 1.
        /// </summary>
        public int ViolationTypeId { get; set; }
        public byte[] PlateCtxImg { get; set; }
        public byte[] PlateImg { get; set; }
        public string PlateTag { get; set; }
        int IMeasurementDto.Id { get => LprUnitId; set => LprUnitId = value; }
    }
}
