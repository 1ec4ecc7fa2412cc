/*
 * Alarm data source contract, parallel to IAlarmAgent member for member, with two differences in
 * shape. The guid and bouncePeriod Select has no default value. Insert takes alarms grouped by a
 * string key and reports success as a bool.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Alarms
{
    public interface IAlarmProvider
    {
        IEnumerable<Alarm> Select(AssetType type, int alarmIstanceId);

        bool TryUpdateBlockedAlarm(AssetType type, Alarm alarm);

        bool InsertParameter(AssetType type, Alarm alarm);

        Alarm InsertAlarmInstances(AssetType type, Alarm alarm);

        Alarm InsertAlarmId(AssetType type, Alarm alarm);

        IEnumerable<Alarm> Select(AssetType type, string Guid, int bouncePeriod);

        IEnumerable<Alarm> Select(AssetType type, string guid, string code);

        IEnumerable<Alarm> Select(AssetType type, string Guid, string code, string description, DateTime endtime);

        bool UpdateCount(AssetType type, Alarm alarm);

        bool UpdateEndTime(AssetType type, Alarm alarm);

        /// <summary>
        /// Receives alarms already grouped by a string key, for example the result of a LINQ
        /// GroupBy, and returns a success flag rather than nothing; IGrouping comes from the
        /// System.Linq import.
        /// </summary>
        bool Insert(IEnumerable<IGrouping<string, Alarm>> value);

        IEnumerable<Parameter> SelectParameter(AssetType type, int alarmInstanceId);

        IEnumerable<Alarm> AlarmGetCreateServiceRequest(AssetType type, int alarmIstanceId);

        IEnumerable<Alarm> Select(AssetType type, DateTime endTime);

        IReadOnlyList<AlarmCodes> SelectSystemAlarmCodes(AssetType assetType);

        int SelectVmsId(string guid);

        string SelectAlarmCodeSeverity(int alarmId, AssetType assetType);
    }
}
