/*
 * SNMP client contract built for chaining. After SetConfig, CreateRequest, CreatePdu and
 * AddVariable return the interface, so a request can be assembled before Get, GetNext or Set runs
 * it. Get and GetNext return string-keyed values, and the Get* accessors read back the
 * configuration.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Lextm.SharpSnmpLib.SnmpClient
{
    public interface ISnmpClientLextm
    {
        void SetConfig(ISnmpClientLextmConfiguration config);

        ISnmpClientLextm CreateRequest();

        ISnmpClientLextm CreatePdu(PduTypesLextm type);

        ISnmpClientLextm AddVariable(string oid);

        ISnmpClientLextm AddVariable(string oid, object parameter);

        void ClearVariable();

        Dictionary<string, object> Get();

        Dictionary<string, object> GetNext();

        bool? Set();

        string GetHost();

        int GetPort();

        string GetCommunity();

        int GetTimeout();

        string GetVersion();
    }
}
