/*
 * Declares path measurement reads by step code and table name, by path id, and from arcs, plus an
 * update with an optional offset.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Measuring
{
    public interface IMeasurementPathAgent
    {
        /// <summary>
        /// stepIndex is -1 when the caller omits it.
        /// </summary>
        IEnumerable<Measurement> Select(int stepCode, string nameTable, DateTime? date, 
            int? offset, int stepIndex = -1);

        IEnumerable<Measurement> Select(int idPath, int stepCode, string nameTable, DateTime? date);

        IEnumerable<Measurement> SelectFromArcs(int idPath, int stepCode, DateTime date);

        bool Update(Measurement value, int? offset);
    }
}
