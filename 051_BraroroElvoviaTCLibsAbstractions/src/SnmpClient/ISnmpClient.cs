/*
 * SNMP client contract for chained request building. After SetConfig, CreateRequest, CreatePdu and
 * AddVariable return the interface, then Get, GetNext or Walk from a root OID return string-keyed
 * values, and Set returns a nullable bool.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.SnmpClient
{
    public interface ISnmpClient
    {
        void SetConfig(ISnmpClientConfiguration config);

        ISnmpClient CreateRequest();

        ISnmpClient CreatePdu(PduType type);

        ISnmpClient AddVariable(string oid);

        ISnmpClient AddVariable(string oid, object parameter);

        void ClearVariable();

        Dictionary<string, object> Get();

        Dictionary<string, object> GetNext();

        Dictionary<string, object> Walk(string rootOid);

        bool? Set();
    }
}
