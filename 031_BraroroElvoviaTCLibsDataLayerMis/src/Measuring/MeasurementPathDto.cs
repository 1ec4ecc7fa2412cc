/*
 * Carries one path measurement row, used both for reads from the path selects and for writes
 * through the two update commands.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementPathDto
    {
        public DateTime Date { get; set; }

        public int Step_Code { get; set; }

        public int Id_Path { get; set; }

        public double? Travel_Time { get; set; }

        public double? Speed { get; set; }

        public int Length { get; set; }

        /// <summary>
        /// A value of -5 makes MeasurementPathProvider.Update choose the observed 5-minute update
        /// instead of the 15-minute predicted one.
        /// </summary>
        public int Step_index { get; set; }

        public string AssociatedAsset { get; set; }
    }
}
