/*
 * Alarm operations for callers, mostly keyed by AssetType. Select overloads find alarms by
 * instance id, guid, code or end time. Other members insert alarm ids, instances and parameters,
 * or update counts, end times and blocked state. Members mirror IAlarmProvider except where noted.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Alarms
{
    public interface IAlarmAgent
    {
        IEnumerable<Alarm> Select(AssetType type, int alarmIstanceId);

        bool TryUpdateBlockedAlarm(AssetType type, Alarm alarm);

        bool InsertParameter(AssetType type, Alarm alarm);

        Alarm InsertAlarmInstances(AssetType type, Alarm alarm);

        Alarm InsertAlarmId(AssetType type, Alarm alarm);        
        

        /// <summary>
        /// bouncePeriod defaults to 0 here, whereas the matching IAlarmProvider overload requires
        /// it.
        /// </summary>
        IEnumerable<Alarm> Select(AssetType type, string guid, int bouncePeriod = 0);

        IEnumerable<Alarm> Select(AssetType type, string guid, string code);

        IEnumerable<Alarm> Select(AssetType type, string Guid, string code, string description, DateTime endtime);

        bool UpdateCount(AssetType type, Alarm alarm);

        bool UpdateEndTime(AssetType type, Alarm alarm);

        /// <summary>
        /// Takes a whole AlarmCollection and returns nothing; the provider counterpart takes alarms
        /// grouped by string key and returns bool.
        /// </summary>
        void Insert(AlarmCollection value);        

        IEnumerable<Parameter> SelectParameter(AssetType type, int alarmInstanceId);

        IEnumerable<Alarm> AlarmGetCreateServiceRequest(AssetType type, int alarmIstanceId);

        IEnumerable<Alarm> Select(AssetType type, DateTime endTime);

        IReadOnlyList<AlarmCodes> SelectSystemAlarmCodes(AssetType assetType);

        int SelectVmsId(string guid);

        string SelectAlarmCodeSeverity(int alarmId, AssetType assetType);
    }
}
