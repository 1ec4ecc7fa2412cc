/*
 * Generic path measurement query over a reference type T. It takes path id, step code, an optional
 * step index, table date and minute, GUID and type as inputs, and Execute returns T items.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public interface IMeasurementSelectPaths<T> where T:class
    {
        int IdPath { get; set; }
        int Step_Code { get; set; }
        int? Step_index { get; set; }
        string TableDate { get; set; }
        int TableMinute { get; set; }
        
        string Guid { get; set; }
        string Type { get; set; }

        IEnumerable<T> Execute();
    }
}
