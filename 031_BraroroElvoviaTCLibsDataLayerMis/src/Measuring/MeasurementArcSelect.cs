namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    using System;
    using System.Collections;
    using System.Data;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataModels;

    /// <summary>
    /// Query to get Observed measurements for Arcs
    /// </summary>
    public class MeasurementArcObsSelect5 : QueryBase<MeasurementAssignedDto>, IMeasurementSelect
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementArcObsSelect5"/> class.
        /// </summary>
        /// <param name="link">A SQL Server link.</param>
        /// <param name="mapper">A mapper resolver.</param>
        public MeasurementArcObsSelect5(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            // Only the database is set here. The stored procedure command type is applied when
            // Execute is called through IMeasurementSelect.
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets the begin of time period
        /// </summary>
        public DateTime From { get; set; }

        /// <summary>
        /// Gets or sets the end of time period
        /// </summary>
        public DateTime To { get; set; }

        /// <summary>
        /// Gets or sets the Arc Guid
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// Gets or sets the Type of sample wished, in case of arcs, only speeds are supported
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the DataSourceType, used for parameter checking
        /// </summary>
        public DataSourceType DataSourceType { get; set; }

        /// <summary>
        /// This method retrieves the procedure to be called
        /// </summary>
        /// <returns>A procedure name</returns>
        protected override string GetExecuteQuery()
        {
            // Parameters are added each time the query text is built. From and To are sent as
            // local time, so callers pass UTC or Kind-aware values. The arc list is the single Id
            // sent as varchar; Guid and Type are not sent.
            link.AddParameter("@contest", "OBS");
            link.AddParameter("@startDate", From.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@endDate", To.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@arcList", this.Id, SqlDbType.VarChar);
            link.AddParameter("@dayType", null, SqlDbType.VarChar);
            link.AddParameter("@class", 0, SqlDbType.Int);
            link.AddParameter("@stepIndex", 0, SqlDbType.Int);


            return "[dbo].[GetArcMeasures]";
        }

        /// <summary>
        /// This is used internally for measurements selection
        /// </summary>
        /// <returns>An enumerable of MeasurementAssignedDto.</returns>
        IEnumerable IMeasurementSelect.Execute()
        {
            // The command type is set just before running, so a call to the plain Execute without
            // this path does not get StoredProcedure from this class.
            link.CommandType = System.Data.CommandType.StoredProcedure;
            return this.Execute();
        }
    }

    /// <summary>
    /// Query to get Asn measurements for Arcs
    /// </summary>
    public class MeasurementArcAsnSelect15 : QueryBase<MeasurementAssignedDto>, IMeasurementSelect
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementArcAsnSelect15"/> class.
        /// </summary>
        /// <param name="link">A SQL Server link.</param>
        /// <param name="mapper">A mapper resolver.</param>
        public MeasurementArcAsnSelect15(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            // As with the observed select, the command type is set only in the IMeasurementSelect
            // path.
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets the begin of time period
        /// </summary>
        public DateTime From { get; set; }

        /// <summary>
        /// Gets or sets the end of time period
        /// </summary>
        public DateTime To { get; set; }

        /// <summary>
        /// Gets or sets the Arc Guid
        /// </summary>
        public string Guid { get; set; }

        /// <summary>
        /// Gets or sets the Type of sample wished, in case of arcs, only speeds are supported
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the DataSourceType, used for parameter checking
        /// </summary>
        public DataSourceType DataSourceType { get; set; }

        /// <summary>
        /// This method retrieves the procedure to be called
        /// </summary>
        /// <returns>A procedure name</returns>
        protected override string GetExecuteQuery()
        {
            // This differs from the observed select: it calls the profiler procedure with the
            // 15-minute assignment table name. The dates are converted to local time, and only Id
            // identifies the arc.
            link.AddParameter("@contest", "ASN", SqlDbType.VarChar);
            link.AddParameter("@startDate", From.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@endDate", To.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@arcList", this.Id, SqlDbType.VarChar);
            link.AddParameter("@asnTableName", "D_ASN_ARC_15", SqlDbType.VarChar);
            link.AddParameter("@dayType", null, SqlDbType.VarChar);
            link.AddParameter("@class", 0, SqlDbType.Int);
            link.AddParameter("@stepIndex", 0, SqlDbType.Int);


            return "[dbo].[GetArcMeasuresProfiler]";
        }

        /// <summary>
        /// This is used internally for measurements selection
        /// </summary>
        /// <returns>An enumerable of MeasurementAssignedDto.</returns>
        IEnumerable IMeasurementSelect.Execute()
        {
            // StoredProcedure is forced here so the returned name is executed as a procedure.
            link.CommandType = System.Data.CommandType.StoredProcedure;
            return this.Execute();
        }
    }
}
