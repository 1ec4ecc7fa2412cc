/*
 * Declares building message mappings from TomTom measures and sending a measurement collection.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Models;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.TomTomRealTimeDataFeed.Managers
{
    public interface IMessageManager
    {
        /// <summary>
        /// Builds one mapping from a list of measures for a given measurement time.
        /// </summary>
        MessageMapping GetMessageMapping(List<TomTomMeasure> tomTomMeasurement, DateTime measurementTime);

        /// <summary>
        /// Takes no time argument and returns a list of mappings for the given measures.
        /// </summary>
        List<MessageMapping> GetMessageMappings(List<TomTomMeasure> tomTomMeasurement);

        bool SendMesurements(MeasurementCollection measurementCollection);
    }
}
