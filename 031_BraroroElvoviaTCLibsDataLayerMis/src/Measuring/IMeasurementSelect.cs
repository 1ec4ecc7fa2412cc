/*
 * Non-generic measurement query taking id, From and To, GUID and type inputs. Execute returns an
 * untyped IEnumerable, and ExecuteType is a read-only Type property.
 */
using System;
using System.Collections;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public interface IMeasurementSelect
    {
        //Traffic data DataAccess
        
        Type ExecuteType { get;  }

        int? Id { get; set; }
        DateTime From { get; set; }
        DateTime To { get; set; }
        string Guid { get; set; }
        string Type { get; set; }
        IEnumerable Execute();
    }
}
