/*
 * Declares the same four path measurement members as IMeasurementPathAgent, with the two Select
 * overloads in reverse order.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    public interface IMeasurementPathProvider
    {
        IEnumerable<Measurement> Select(int idPath, int stepCode, string nameTable, DateTime? date);

        IEnumerable<Measurement> Select(int stepCode, string nameTable, DateTime? date,
            int? offset, int stepIndex = -1);

        /// <summary>
        /// The date is required here, unlike the nullable date of both Select overloads.
        /// </summary>
        IEnumerable<Measurement> SelectFromArcs(int idPath, int stepCode, DateTime date);

        bool Update(Measurement value, int? offset);
    }
}
