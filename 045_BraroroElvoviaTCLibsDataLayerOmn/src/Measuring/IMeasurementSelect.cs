using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    /// <summary>
    /// Interface for multi measurements select.
    /// </summary>
    public interface IMeasurementSelect
    {
        /// <summary>
        /// Gets type of class returned as dto.
        /// </summary>
        /// <value>
        /// Class type.
        /// </value>
        Type ExecuteType { get; }

        /// <summary>
        ///     Gets/sets measurement id.
        /// </summary>
        int Id { get; set; }

        /// <summary>
        ///     Gets/sets measurement guid.
        /// </summary>
        string Guid { get; set; }

        /// <summary>
        ///     Selected measurements from date.
        /// </summary>
        DateTime From { get; set; }

        /// <summary>
        ///     Selected measurements to date.
        /// </summary>
        DateTime To { get; set; }

        /// <summary>
        ///     Measurement type.
        /// </summary>
        string Type { get; set; }
        
        /// <summary>
        /// Selected measurements interval.
        /// </summary>
        int IntervalMinutes { get; set; }

        /// <summary>
        /// Select measurements.
        /// </summary>
        /// <returns>
        /// Enumerator over results.
        /// </returns>
        IEnumerable<IMeasurementDto> Execute();
    }
}
