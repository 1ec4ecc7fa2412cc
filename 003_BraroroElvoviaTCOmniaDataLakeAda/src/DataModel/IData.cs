/*
 * Data items expose a settable Type and GUID, both held as strings.
 */
using System;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    public interface IData
    {
        string Type { get; set; }
        string GUID { get; set; }
    }
}
