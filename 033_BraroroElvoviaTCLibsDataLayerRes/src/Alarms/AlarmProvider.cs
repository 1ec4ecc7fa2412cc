/*
 * Stores alarms through the REST service. Insert takes alarms grouped by asset uid and looks each
 * asset up in the status map to find its REST path segment. It maps each group to
 * AlarmCollectionDto, serializes it and hands it to the injected insert command. Every group is
 * tried, and success is reported only if each one was sent and answered with OK.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Rest.Alarms
{
    //REST DataLayer
    public class AlarmProvider : IAlarmProvider
    {
        /// <summary>
        /// Source of asset records, used to find the asset type for a group key.
        /// </summary>
        private readonly IStatusMap statusMap;
        private readonly IJsonSerializer jsonSerializer;
        private readonly IMapperResolver mapper;
        /// <summary>
        /// Sends the serialized batch; it gets the IInsertCommand registration, which is
        /// AlarmInsert when the REST data layer is enabled.
        /// </summary>
        private readonly ICommand command;

        public AlarmProvider(
            IStatusMap statusMap,
            IJsonSerializer jsonSerializer,
            IMapperResolver mapper,
            IInsertCommand command)
        {
            // Each dependency is required; a null argument throws ArgumentNullException at
            // construction.
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
            this.jsonSerializer = jsonSerializer ?? throw new ArgumentNullException(nameof(jsonSerializer));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.command = command ?? throw new ArgumentNullException(nameof(command));
        }

        /// <summary>
        /// Group keys are asset uids. An empty sequence returns true, because nothing failed.
        /// </summary>
        public bool Insert(IEnumerable<IGrouping<string, Alarm>> value)
        {
            //anche il singolo turno di for non ha risultato ma va comunque tentato per ogni valore. anche il singoli turno in un for. il risultato e' and 
            var result = true;
            // A failure does not stop the loop, so a failed group never blocks later groups. With
            // group A sent and group B failing, A is still stored and the result is false.
            foreach (var group in value)
            {
                // Copies the group into a list for the AlarmCollection constructor.
                var alarms = new List<Alarm>();
                foreach (var x in group)
                {
                    alarms.Add(x);
                }

                var alarmCollection = new AlarmCollection(alarms);
                var key = group.Key;
                // A uid the status map does not know leaves assetType empty, and that skips the
                // send below.
                var asset = statusMap.Asset.Get(key);
                var assetType = asset != null ? GetRestAssetType(asset.Type) : "";

                //Serialization
                var json = jsonSerializer.Serialize(mapper.Map<AlarmCollectionDto>(alarmCollection));
                // Stays false when the request is skipped, so a skipped group counts as a failure.
                var stored = false;

                // Sending needs a uid, a known REST asset type and non-empty JSON; mapping and
                // serialization still run when the first two are missing.
                if (!string.IsNullOrEmpty(key)
                    && !string.IsNullOrEmpty(assetType)
                    && !string.IsNullOrEmpty(json))
                {
                    stored = command.Execute(assetType, key, json);
                }

                // Only failures write result, so once it is false it stays false: the result is
                // the AND over all groups.
                if (!stored)
                {
                    result = stored;
                }
            }
            return result;
        }

        //Metodo obsoleto
        public Alarm InsertAlarmId(AssetType type, Alarm alarm)
        {
            return null;
        }

        //Metodo obsoleto
        public Alarm InsertAlarmInstances(AssetType type, Alarm alarm)
        {
            return null;
        }

        //Metodo obsoleto
        public bool InsertParameter(AssetType type, Alarm alarm)
        {
            return true;
        }

        //Metodo obsoleto
        public IEnumerable<Alarm> Select(AssetType type, int alarmIstanceId)
        {
            return new List<Alarm>();
        }

        public IEnumerable<Alarm> Select(AssetType type, string Guid, int bouncePeriod)
        {
            return new List<Alarm>();
        }

        //Metodo obsoleto
        public IEnumerable<Alarm> Select(AssetType type, string Guid, string code, string description, DateTime endtime)
        {
            return new List<Alarm>();
        }

        public IEnumerable<Alarm> Select(AssetType type, string guid, string code, string alarmType)
        {
            return new List<Alarm>();
        }

        //Metodo obsoleto
        public IEnumerable<Parameter> SelectParameter(AssetType type, int alarmInstanceId)
        {
            return new List<Parameter>();
        }

        //Metodo obsoleto
        public bool TryUpdateBlockedAlarm(AssetType type, Alarm alarm)
        {
            return true;
        }

        //Metodo obsoleto
        public bool UpdateCount(AssetType type, Alarm alarm)
        {
            return true;
        }

        //Metodo obsoleto
        public bool UpdateEndTime(AssetType type, Alarm alarm)
        {
            return true;
        }

        //Metodo obsoleto
        public IEnumerable<Alarm> AlarmGetCreateServiceRequest(AssetType type, int alarmIstanceId)
        {
            return new List<Alarm>();
        }

        public IEnumerable<Alarm> Select(AssetType type, DateTime endTime)
        {
            return new List<Alarm>();
        }

        /// <summary>
        /// Looks up the REST path segment in Constants.RestAssetType; an asset type absent from the
        /// table gives an empty string.
        /// </summary>
        private static string GetRestAssetType(AssetType key)
        {
            if (!Constants.RestAssetType.ContainsKey(key))
            {
                return "";
            }
            return Constants.RestAssetType[key];
        }

        public IEnumerable<Alarm> Select(AssetType type, string guid, string code)
        {
            return new List<Alarm>();
        }

        public IReadOnlyList<AlarmCodes> SelectSystemAlarmCodes(AssetType assetType)
        {
            return new List<AlarmCodes>();
        }

        public int SelectVmsId(string guid)
        {
            return 0;
        }

        public string SelectAlarmCodeSeverity(int alarmId, AssetType assetType)
        {
            return null;
        }
    }
}
