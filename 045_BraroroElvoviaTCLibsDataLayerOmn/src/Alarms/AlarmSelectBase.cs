/*
 * Shared base for alarm read queries against the Omnia database. It holds every filter that
 * IAlarmSelect exposes, and each subclass reads the ones it needs when it builds its SQL in
 * GetExecuteQuery. Callers set Table and the filters before calling Execute.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Alarms;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    /// <para>
    /// Used for AlarmProvider function Select
    /// </para>
    /// <para>
    /// Select all alarm information based on given Alarm GUID,<br/>
    /// Select the Alarm based on given alarm Id.
    /// </para>
    /// </summary>
    public abstract class AlarmSelectBase<T> :
        QueryBase<T>, IAlarmSelect
        where T : class, IAlarmDto
    {
        #region Fields

        #endregion

        #region Constructor and Destructor
        protected AlarmSelectBase(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        #endregion

        #region Properties

        /// <summary>
        /// Not every subclass reads every filter; for example, ControllerAlarmCodeDescriptionSelect
        /// uses only ObjId.
        /// </summary>
        public string GUID { get; set; }

        public string Table { get; set; }
        public int AlarmId { get; set; }
        public string AlarmCode { get; set; }
        public string AlarmDescription { get; set; }
        public string AlarmEndTime { get; set; }
        public int ObjId { get; set; }
        public int BouncePeriod { get; set; }
        public string AlarmType { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Exposes the typed base Execute as IEnumerable&lt;IAlarmDto&gt;, so AlarmProvider can
        /// test the concrete DTO type of the rows.
        /// </summary>
        System.Collections.Generic.IEnumerable<IAlarmDto> IAlarmSelect.Execute()
        {
            return base.Execute();
        }

        #endregion
    }
}
