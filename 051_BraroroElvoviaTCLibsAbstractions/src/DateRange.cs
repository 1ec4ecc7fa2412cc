/*
 * Mutable, serializable pair of start and end dates, with copying, an emptiness check and a text
 * form that joins both ends with " / ".
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions
{
    /// <summary>
    /// Use to describe a date interval.
    /// </summary>
    [Serializable]
    public class DateRange
    {
        public DateRange()
        {
        }
        public DateRange(DateTime start, DateTime end)
        {
            Start = start;
            End = end;
        }

        /// <summary>
        /// Start interval
        /// </summary>
        public DateTime Start { get; set; }
        /// <summary>
        /// End interval
        /// </summary>
        public DateTime End { get; set; }

        public DateRange Clone()
        {
            return new DateRange
            {
                Start = this.Start,
                End = this.End
            };
        }

        /// <summary>
        /// False only when both ends still hold DateTime.MinValue, as after the parameterless
        /// constructor; the order of Start and End is not checked.
        /// </summary>
        public bool IsValid => !(Start == DateTime.MinValue && End == DateTime.MinValue);

        public override string ToString()
        {
            return $"{Start.ToStringLocal()} / {End.ToStringLocal()}";
        }
    }
}
