using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    ///     Query for selecting AlarmCodes from the table "Alarms" where no type is set
    /// </summary>
    public class SystemAlarmCodesSelect
        : QueryBase<AlarmCodes>
        , ISystemAlarmCodesSelect
    {
        /// <summary>
        ///     Constructor
        /// </summary>
        /// <param name="link"></param>
        /// <param name="mapper"></param>
        public SystemAlarmCodesSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            // Codes are always read from the Omnia database.
            this.link.Database = Omnia.Constants.Database;
        }

        /// <summary>
        ///     Table to fetch data from - Alarms
        /// </summary>
        public string Table { get; set; }

        /// <summary>
        ///     Query
        /// </summary>
        protected override string GetExecuteQuery()
        {
            // Table must not be null. "Controller" reads ControllerErrors, with ErrorCode and
            // ErrorId renamed to AlarmCode and AlarmId so both branches give the same columns.
            // Only rows whose {0}TypeId is null are returned.
            return base.GetExecuteQuery(Table.Equals("Controller") ?
                @"SELECT 
                A.{0}ErrorCode AS AlarmCode, 
                A.{0}ErrorId AS AlarmId
            FROM {0}Errors A
            WHERE A.{0}TypeId is null" :

            @"SELECT 
                A.AlarmCode,
                A.{0}AlarmId AS AlarmId
            FROM {0}Alarms A
            WHERE A.{0}TypeId is null", Table);
        }
    }
}
