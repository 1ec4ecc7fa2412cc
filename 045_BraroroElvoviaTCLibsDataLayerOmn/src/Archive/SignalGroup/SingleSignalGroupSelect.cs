using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.SignalGroup
{
    /// <summary>
    /// Selects one live signal group by DeviceId. It is exposed through ISingleDeviceSelect for
    /// callers that do not know the dto type.
    /// </summary>
    public class SingleSignalGroupSelect : QueryBase<SignalGroupDto>, ISingleDeviceSelect
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SingleSignalGroupSelect"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="mapper">The mapper.</param>
        public SingleSignalGroupSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Omnia";
        }
        /// <summary>
        /// The explicit interface member returns the typed result as a non-generic sequence.
        /// </summary>
        global::System.Collections.IEnumerable ISingleDeviceSelect.Execute() => base.Execute();
        /// <summary>
        /// Gets or sets the signal group identifier.
        /// </summary>
        /// <value>
        /// The signal group identifier.
        /// </value>
        public int DeviceId { get; set; }

        /// <summary>
        /// Returns the query for the selected signal group.
        /// </summary>
        /// <returns>Json value that should be inserted into data base when calling or property if driver is streaming.</returns>
        protected override string GetExecuteQuery()
        {
            // DeviceId is bound as a parameter and not formatted into the SQL. A value of 0
            // matches no real group.
            link.AddParameter("@deviceID", DeviceId, SqlDbType.Int);
            // The leading semicolon ends any earlier statement, which WITH requires. ROW_NUMBER
            // over ExternalId and subsystem GUID keeps one row per pair, and rn = 1 leaves at most
            // one. The ORDER BY repeats the partition keys, so which duplicate is kept is not
            // fixed.
            return
            $@"
                ;WITH cte AS (  
                SELECT
                     D.[SignalGroupID] AS Id
                    ,D.[SubSystemID] AS SubSystemId
                    ,SS.[GUID] AS AssetSystemUid
                    ,D.[Description]
                    ,D.[ExternalId]
                    ,D.[ExternalCode]
                    ,D.[Deleted]
                    ,D.[LastUpdate]
                    ,D.[GUID]
                    ,D.[SignalGroupTypeID] AS DeviceTypeId
                    ,DT.[Name] AS DeviceType
                    ,D.[ObjectPriorityID] AS ObjectPriorityId
                    ,C.[GUID] ControllerUid
                    ,D.[ProgressID] ProgressID
                    ,D.[MaintenanceCode]
                    ,ROW_NUMBER() OVER( 
                                PARTITION BY D.[externalid], SS.[guid] 
                                ORDER BY D.[externalid], SS.[guid]) AS rn
                FROM  SignalGroups D 
                LEFT JOIN 
                SubSystems SS ON D.[SubSystemID] = SS.[SubSystemID]
                LEFT JOIN 
                [Controllers] C ON D.[ControllerID] = C.[ControllerID]
                LEFT JOIN 
                SignalGroupTypes DT ON D.SignalGroupTypeID = DT.SignalGroupTypeID
                
                WHERE D.Deleted=0 AND D.[SignalGroupID]=@deviceID
                )
                SELECT cte.* 
                FROM   cte 
                WHERE  rn = 1
            ";
        }
    }
}
