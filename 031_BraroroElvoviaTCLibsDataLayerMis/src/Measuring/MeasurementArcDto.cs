using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// MeasurementArcDto
    /// </summary>
    public class MeasurementArcDto
    {
        /// <summary>
        /// Gets or sets the measuring datetime.
        /// </summary>
        public DateTime MeasureDateTime { get; set; }

        /// <summary>
        /// Gets or sets the measuring TimeStamp.
        /// </summary>
        public DateTime Timestamp { get; set; }

        /// <summary>
        /// Gets or sets the ArcId.
        /// </summary>
        public int Id_Arc { get; set; }

        /// <summary>
        /// Gets or sets the SystemId.
        /// </summary>
        public int Id_System { get; set; }

        /// <summary>
        /// Gets or sets the Class.
        /// </summary>
        public int Class { get; set; }

        /// <summary>
        /// Gets or sets the Id_Class_Def.
        /// </summary>
        public int? Id_Class_Def { get; set; }

        /// <summary>
        /// Gets or sets the Class_Type.
        /// </summary>
        public int Class_Type { get; set; }

        /// <summary>
        /// Gets or sets the Class_Num.
        /// </summary>
        public int Class_Num { get; set; }

        /// <summary>
        /// Gets or sets the Flow.
        /// </summary>
        public double Flow { get; set; }

        /// <summary>
        /// Gets or sets the Count.
        /// </summary>
        public double Count { get; set; }

        /// <summary>
        /// Gets or sets the T_Time.
        /// </summary>
        public double T_Time { get; set; }

        /// <summary>
        /// Gets or sets the Speed.
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// Gets or sets the Occupacy.
        /// </summary>
        public double Occupacy { get; set; }

        /// <summary>
        /// Gets or sets the Psat.
        /// </summary>
        public double Psat { get; set; }

        /// <summary>
        /// Gets or sets the Queue.
        /// </summary>
        public double Queue { get; set; }

        /// <summary>
        /// Gets or sets the Gap.
        /// </summary>
        public double Gap { get; set; }

        /// <summary>
        /// Gets or sets the Headway.
        /// </summary>
        public double Headway { get; set; }

        /// <summary>
        /// Gets or sets the Accuracy.
        /// </summary>
        public double? Accuracy { get; set; }
    }
}
