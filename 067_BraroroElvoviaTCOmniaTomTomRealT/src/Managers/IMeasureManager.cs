/*
 * Declares storage operations for TomTom measures: reading current or recovery measures, saving a
 * batch flagged as recovery or not, and selecting or deleting measures by date limit and sent
 * flag.
 */
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Managers
{
    public interface IMeasureManager
    {
        Task DeleteMeasurements(DateTime dateLimit, bool isSent);
        /// <summary>
        /// Takes the same date limit and sent flag as DeleteMeasurements.
        /// </summary>
        List<TomTomMeasure> GetMeasurementsToDelete(DateTime dateLimit, bool isSent);

        List<TomTomMeasure> GetMeasurementsToRecovery();

        List<TomTomMeasure> GetTomTomMeasurements();

        Task SaveMeasurement(List<TomTomMeasure> measurements, bool isRecovery);
    }
}
