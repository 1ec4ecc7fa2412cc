/*
 * Reads and writes alarm rows in the Omnia alarm tables for one asset type at a time. Each public
 * method resolves a query or command object from dependencyResolver, mostly by name, and sets its
 * Table from tableNameFromAsset.Convert(type) along with the method's own filters. It then
 * executes the object and turns the result rows into Alarm or Parameter objects through mapper.
 * When the resolver returns no object, the method gives a neutral result (null, false or 0)
 * without running anything. The only state kept between calls is the injected mapper and resolver
 * and the table-name converter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms.ValueResolver;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class AlarmProvider : IAlarmProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IDependencyResolver dependencyResolver;
        /// <summary>
        /// Shared by every method to turn an AssetType into the table name that the query templates
        /// substitute for {0}.
        /// </summary>
        private readonly TableNameFromAssetTypeConverter tableNameFromAsset = new TableNameFromAssetTypeConverter();

        public AlarmProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
        {
            // Both dependencies are required, so a null one fails here at construction instead of
            // on the first query.
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));
        }

#region Select
        
        /// <summary>
        /// Reads code and description for one alarm instance, passing the id in ObjId; controller
        /// groups use the query built on the controller tables.
        /// </summary>
        public IEnumerable<Alarm> Select(AssetType type,  int alarmIstanceId)
        {
            IAlarmSelect query;
            if (type == AssetType.AssetRoadsideGroupCtrl)
            {
                query = dependencyResolver.Resolve<IAlarmSelect>("ControllerAlarmCodeDescriptionSelect");
            }
            else
            {
                query = dependencyResolver.Resolve<IAlarmSelect>("AlarmCodeDescriptionSelect");
            }

            if (query == null)
            {
                return null;
            }

            query.ObjId = alarmIstanceId;
            query.Table = tableNameFromAsset.Convert(type);

            // A null result, or rows of another DTO type, both fail this pattern test and give
            // null.
            if(!(query.Execute() is IEnumerable<AlarmAllIdDto> dtos))
            {
                return null;
            }

            // Copying into a List makes the lazy mapping run now instead of when the caller
            // enumerates.
            return new List<Alarm>(GetSelectAlarmAllIdMapResolver().Invoke(dtos));
        }

        /// <summary>
        /// Copies the lock owner from an existing block row onto the alarm's block record. It
        /// returns true when no block row exists, since there is nothing to update. It returns
        /// false when a query or command cannot be resolved or the rows have an unexpected type;
        /// otherwise it returns the update command's own result.
        /// </summary>
        public bool TryUpdateBlockedAlarm(AssetType type, Alarm alarm)
        {
            var query = dependencyResolver.Resolve<IAlarmSelect>("AlarmBlockSelect");

            if (query == null)
            {
                return false;
            }

            // ObjId and AlarmId come from the alarm's AlarmAllIdDto mapping, so the block lookup
            // is keyed on object and alarm ids.
            var dto = mapper.Map<AlarmAllIdDto>(alarm);

            query.ObjId = dto.ObjId;
            query.AlarmId = dto.AlarmId;
            query.Table = tableNameFromAsset.Convert(type);

            var dtos = query.Execute();

            if (dtos.IsNullOrEmpty())
            {
                return true;
            }

            if (!(dtos is IEnumerable<AlarmBlockDto> blockDtos))
            {
                return false;
            }

            var alarmBlockDto = mapper.Map<AlarmBlockDto>(alarm);

            // Only the first block row's LockUserId is kept; further rows are ignored.
            alarmBlockDto.LockUserId = blockDtos.First().LockUserId;

            var command = dependencyResolver.Resolve<IAlarmUpdate>("AlarmBlockUpdate");

            if (command == null)
            {
                return false;
            }

            command.Table = tableNameFromAsset.Convert(type);
            
            return command.Execute(alarmBlockDto);
        }

#endregion

        public bool Insert(IEnumerable<IGrouping<string, Alarm>> value)
        {
            return true;
        }

        /// <summary>
        /// Inserts each of the alarm's parameters under its AlarmInstanceID. The result is true
        /// when at least one insert reported failure, and false when all succeeded or the alarm had
        /// no parameters; a resolver miss also gives false.
        /// </summary>
        public bool InsertParameter(AssetType type, Alarm alarm)
        {
            var parameterDtos = new List<AlarmParameterDto>();
            var command = dependencyResolver.Resolve<IParameterInsert>();

            if (command == null)
            {
                return false;
            }
            
            var dto = mapper.Map<AlarmDto>(alarm);

            command.Table = tableNameFromAsset.Convert(type);
            command.AlarmInstanceID = dto.AlarmInstanceID;

            foreach (var parameterDto in dto.AlarmParameters)
            {
                // Names longer than 50 characters are cut before insert: a 60-character name keeps
                // its first 50, and a null name stays null.
                parameterDto.ParameterName = Truncate(parameterDto.ParameterName, 50);

                if (!command.Execute(parameterDto))
                {
                    parameterDtos.Add(parameterDto);
                }
            }
            return parameterDtos.Any();
        }

        /// <summary>
        /// Runs the instance insert query and returns a new Alarm whose AlarmId holds the
        /// AlarmInstanceID of the first result row, or -1 when the query returns no table or no
        /// rows.
        /// </summary>
        public Alarm InsertAlarmInstances(AssetType type,Alarm alarm)
        {
            var command = dependencyResolver.Resolve<IAlarmInsert>("AlarmInstancesInsert");

            if (command == null)
            {
                return null;
            }

            command.Table = tableNameFromAsset.Convert(type);

            // Save Parameters
            var tmpParameters = new List<Parameter>(alarm.Parameters);
            // The copy of alarm.Parameters taken just above is put back afterwards, so the
            // caller's alarm keeps its entries even if they are removed from the list during
            // mapping; the AlarmParameterTypeExtensions getters remove the entries they read.
            var associatedAlarmInstances = command.ExecuteQuery(mapper.Map<AlarmAllIdDto>(alarm));

            int alarmInstanceId = -1;
            if (associatedAlarmInstances != null && associatedAlarmInstances.Rows.Count != 0)
            {
                // For example, a first row with AlarmInstanceID 42 yields an Alarm mapped from
                // AlarmId 42; extra rows are ignored.
                alarmInstanceId = Convert.ToInt32(associatedAlarmInstances.Rows[0]["AlarmInstanceID"]);
            }
            alarm.Parameters = tmpParameters;

            return mapper.Map<Alarm>(new AlarmAllIdDto()
            {
                AlarmId = alarmInstanceId
            });
        }

        /// <summary>
        /// Same pattern as InsertAlarmInstances, but it resolves AlarmIdInsert and reads the
        /// AlarmID column, returning -1 in AlarmId when nothing comes back.
        /// </summary>
        public Alarm InsertAlarmId(AssetType type, Alarm alarm)
        {
            var command = dependencyResolver.Resolve<IAlarmInsert>("AlarmIdInsert");

            if (command == null)
            {
                return null;
            }

            command.Table = tableNameFromAsset.Convert(type);

            // Save Parameters
            var tmpParameters = new List<Parameter>(alarm.Parameters);
            var associatedAlarms = command.ExecuteQuery(mapper.Map<AlarmAllIdDto>(alarm));
            
            int alarmId = -1;
            if (associatedAlarms != null && associatedAlarms.Rows.Count != 0)
            {
                alarmId = Convert.ToInt32(associatedAlarms.Rows[0]["AlarmID"]);
            }
            alarm.Parameters = tmpParameters;

            return mapper.Map<Alarm>(new AlarmAllIdDto()
            {
                AlarmId = alarmId
            });
        }

#region Select

        /// <summary>
        /// Finds alarms matching an object GUID and an alarm code; it returns null on a resolver
        /// miss or when the rows are not AlarmAllIdDto.
        /// </summary>
        public IEnumerable<Alarm> Select(AssetType type, string guid, string code)
        {
            var query = dependencyResolver.Resolve<IAlarmSelect>("AlarmAllIdSelect");

            if (query == null)
            {
                return null;
            }

            query.AlarmCode = code;
            query.GUID = guid;
            query.Table = tableNameFromAsset.Convert(type);

            if (!(query.Execute() is IEnumerable<AlarmAllIdDto> dtos))
            {
                return null;
            }

            return new List<Alarm>(GetSelectAlarmAllIdMapResolver().Invoke(dtos));
        }
        
        /// <summary>
        /// Returns current alarms, meaning those still open or ended within the last bouncePeriod
        /// seconds (see CurrentAlarmSelect); rows are mapped through the IAlarmDto resolver without
        /// a type check.
        /// </summary>
        public IEnumerable<Alarm> Select(AssetType type, string Guid, int bouncePeriod)
        {
            var query = dependencyResolver.Resolve<IAlarmSelect>("CurrentAlarmSelect");

            if(query == null)
            {
                return null;
            }

            query.GUID = Guid;
            query.BouncePeriod = bouncePeriod;
            query.Table = tableNameFromAsset.Convert(type);

            var dtos = query.Execute();
            return new List<Alarm>(GetSelectAlarmMapResolver().Invoke(dtos));
        }

        /// <summary>
        /// Returns closed alarms with matching GUID, code and description that ended at or after
        /// endtime, newest first; endtime is sent in its ToStringUtc text form.
        /// </summary>
        public IEnumerable<Alarm> Select(AssetType type, string Guid, string code, string description, DateTime endtime)
        {
            var query = dependencyResolver.Resolve<IAlarmSelect>("ClosedAlarmSelect");
            
            if(query == null)
            {
                return null;
            }

            query.AlarmCode = code;
            query.AlarmDescription = description;
            query.AlarmEndTime = endtime.ToStringUtc();
            query.GUID = Guid;
            query.Table = tableNameFromAsset.Convert(type);

            var dtos = query.Execute();
            return new List<Alarm>(GetSelectAlarmMapResolver().Invoke(dtos));
        }

        /// <summary>
        /// Reads the stored parameters of one alarm instance and maps each AlarmParameterDto row
        /// back to a Parameter.
        /// </summary>
        public IEnumerable<Parameter> SelectParameter(AssetType type, int alarmInstanceId)
        {
            var query = dependencyResolver.Resolve<IParameterSelect>();

            if(query == null)
            {
                return null;
            }

            query.AlarmInstanceId = alarmInstanceId;
            query.Table = tableNameFromAsset.Convert(type);

            var dtos = query.ExecuteQuery();
            return new List<Parameter>(GetSelectParameterMapResolver().Invoke(dtos));
        }
        
#endregion

        /// <summary>
        /// UpdateEndTime and UpdateCount differ only in the named command they resolve; both pass
        /// the whole AlarmDto mapping of the alarm and return the command's result.
        /// </summary>
        public bool UpdateEndTime(AssetType type, Alarm alarm)
        {
            var command = dependencyResolver.Resolve<IAlarmUpdate>("AlarmEndTimeUpdate");

            if(command == null)
            {
                return false;
            }

            command.Table = tableNameFromAsset.Convert(type);

            return command.Execute(mapper.Map<AlarmDto>(alarm));
        }

        public bool UpdateCount(AssetType type, Alarm alarm)
        {
            var command = dependencyResolver.Resolve<IAlarmUpdate>("AlarmCountUpdate");

            if(command == null)
            {
                return false;
            }

            command.Table = tableNameFromAsset.Convert(type);

            return command.Execute(mapper.Map<AlarmDto>(alarm));
        }

        /// <summary>
        /// The instance id is passed in ObjId. Rows must be AlarmGetCreateServiceRequestDto to be
        /// accepted, but they are mapped through the general IAlarmDto resolver.
        /// </summary>
        public IEnumerable<Alarm> AlarmGetCreateServiceRequest(AssetType type, int alarmInstanceId)
        {
            var query = dependencyResolver.Resolve<IAlarmSelect>("AlarmGetCreateServiceRequest");
            if (query == null)
            {
                return null;
            }

            query.ObjId = alarmInstanceId;
            query.Table = tableNameFromAsset.Convert(type);

            var dtos = query.Execute();
            if (!(dtos is IEnumerable<AlarmGetCreateServiceRequestDto> resultDto))
            {
                return null;
            }
            return new List<Alarm>(GetSelectAlarmMapResolver().Invoke(dtos));
        }

        /// <summary>
        /// Passes endTime as AlarmEndTime text to a DataLake query, which has a controller-specific
        /// variant, and maps only DataLakeAlarmDto rows; any other result gives null.
        /// </summary>
        public IEnumerable<Alarm> Select(AssetType type, DateTime endTime)
        {
            IAlarmSelect query;
            if(type == AssetType.AssetRoadsideGroupCtrl)
            {
                query = dependencyResolver.Resolve<IAlarmSelect>("DataLakeControllerAlarmSelect");
            }
            else
            {
                query = dependencyResolver.Resolve<IAlarmSelect>("DataLakeAlarmSelect");
            }
            if (query == null)
            {
                return null;
            }

            query.Table = tableNameFromAsset.Convert(type);
            query.AlarmEndTime = endTime.ToStringUtc();

            if (!(query.Execute() is IEnumerable<DataLakeAlarmDto> dtos))
            {
                return null;
            }

            return new List<Alarm>(GetSelectDataLakeAlarmMapResolver().Invoke(dtos));
        }
 
#region Methods

        /// <summary>
        /// Each of these resolvers returns a lazy projection that maps rows one by one with mapper;
        /// callers wrap it in a List to run it at once.
        /// </summary>
        private Func<IEnumerable<DataLakeAlarmDto>, IEnumerable<Alarm>> GetSelectDataLakeAlarmMapResolver()
        {
            return (dtos) => dtos.Select(x => mapper.Map<Alarm>(x));
        }

        private Func<IEnumerable<AlarmAllIdDto>, IEnumerable<Alarm>> GetSelectAlarmAllIdMapResolver()
        {
            return (dtos) => dtos.Select(x => mapper.Map<Alarm>(x));
        }

        private Func<IEnumerable<IAlarmDto>, IEnumerable<Alarm>> GetSelectAlarmMapResolver()
        {
            return (dtos) => dtos.Select(x => mapper.Map<Alarm>(x));
        }

        private Func<IEnumerable<AlarmParameterDto>, IEnumerable<Parameter>> GetSelectParameterMapResolver()
        {
            return (dtos) => dtos.Select(x => mapper.Map<Parameter>(x));
        }

        /// <summary>
        /// Returns null or empty input unchanged and otherwise keeps at most maxLength characters;
        /// for example, ("abcdef", 4) gives "abcd".
        /// </summary>
        private static string Truncate(string value, int maxLength)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            return value.Length <= maxLength ? value : value.Substring(0, maxLength);
        }
#endregion
        
        public IReadOnlyList<AlarmCodes> SelectSystemAlarmCodes(AssetType assetType)
        {
            var query = dependencyResolver.Resolve<ISystemAlarmCodesSelect>();
            if(query == null)
            {
                return null;
            }

            query.Table = tableNameFromAsset.Convert(assetType);

            // ToList runs the query once and hands back a fixed list.
            return query.Execute().ToList();
        }

        /// <summary>
        /// Returns 0 when no query object is resolved; when the query returns no rows, First throws
        /// InvalidOperationException.
        /// </summary>
        public int SelectVmsId(string guid)
        {
            var query = dependencyResolver.Resolve<IVmsIdSelect>();
            if (query == null)
            {
                return 0;
            }
            query.Guid = guid;

            return query.Execute().First().Id;
        }

        public string SelectAlarmCodeSeverity(int alarmId, AssetType assetType)
        {
            var query = dependencyResolver.Resolve<IAlarmSeveritySelect>();
            if (query == null)
            {
                return null;
            }
            query.AlarmId = alarmId;
            query.Table = tableNameFromAsset.Convert(assetType);

            // Gives null when nothing is resolved, when no row comes back, or when the severity
            // LEFT JOIN found no match and left Description null.
            return query.Execute().FirstOrDefault()?.Description;
        }

    }
}
