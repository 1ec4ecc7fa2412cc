/*
 * Three arc measure queries on the Mistic database. They call one shared stored procedure and
 * differ only in the @contest code they send (PRE, HARM or MTP) and in the DTO their rows map to.
 * A caller uses them through IMeasurementSelect: it sets Id, From and To, then calls the
 * interface's Execute, which marks the link as a stored procedure call before running the typed
 * query.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    using System;
    using System.Collections;
    using System.Data;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

    /// <summary>
    /// Query to get Predicted measurements for Arcs (15 minutes)
    /// </summary>
    public class MeasurementArcPreSelect15 : QueryBase<MeasurementPredictedDto>, IMeasurementSelect
    {
        public MeasurementArcPreSelect15(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public int? Id { get; set; }

        /// <summary>
        /// From and To bound the period and are converted with ToLocalTime before sending. A UTC
        /// value of 08:00 on a UTC+1 machine goes out as 09:00. A Local value is left as is, and an
        /// Unspecified one is treated as UTC.
        /// </summary>
        public DateTime From { get; set; }

        public DateTime To { get; set; }

        public string Guid { get; set; }

        public string Type { get; set; }

        protected override string GetExecuteQuery()
        {
            // This contest code is the only input that sets this query apart from the other two.
            link.AddParameter("@contest", "PRE", SqlDbType.VarChar);
            link.AddParameter("@startDate", From.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@endDate", To.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@arcList", this.Id, SqlDbType.VarChar);
            // Day type, class and step index are not configurable here: they go out as null, 0 and
            // 0 on every call.
            link.AddParameter("@dayType", null, SqlDbType.VarChar);
            link.AddParameter("@class", 0, SqlDbType.Int);
            link.AddParameter("@stepIndex", 0, SqlDbType.Int);

            return "[dbo].[GetArcMeasures]";
        }

        /// <summary>
        /// The interface's Execute sets the command type, then runs the typed Execute. Its
        /// MeasurementPredictedDto rows come back as a non-generic sequence.
        /// </summary>
        IEnumerable IMeasurementSelect.Execute()
        {
            // Set before the typed Execute builds the call, so the bracketed name is run as a
            // procedure.
            link.CommandType = System.Data.CommandType.StoredProcedure;
            return this.Execute();
        }
    }

    /// <summary>
    /// Query to get Harmonized measurements for Arcs (5 minutes)
    /// </summary>
    public class MeasurementArcHarmSelect5 : QueryBase<MeasurementHarmonizedDto>, IMeasurementSelect
    {
        public MeasurementArcHarmSelect5(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public int? Id { get; set; }

        public DateTime From { get; set; }

        public DateTime To { get; set; }

        public string Guid { get; set; }

        public string Type { get; set; }

        protected override string GetExecuteQuery()
        {
            // HARM is this query's contest code; the rest of the call matches
            // MeasurementArcPreSelect15.
            link.AddParameter("@contest", "HARM", SqlDbType.VarChar);
            link.AddParameter("@startDate", From.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@endDate", To.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@arcList", this.Id, SqlDbType.VarChar);
            link.AddParameter("@dayType", null, SqlDbType.VarChar);
            link.AddParameter("@class", 0, SqlDbType.Int);
            link.AddParameter("@stepIndex", 0, SqlDbType.Int);

            return "[dbo].[GetArcMeasures]";
        }

        /// <summary>
        /// Same path as the predicted query, but the rows come back as MeasurementHarmonizedDto
        /// objects.
        /// </summary>
        IEnumerable IMeasurementSelect.Execute()
        {
            link.CommandType = System.Data.CommandType.StoredProcedure;
            return this.Execute();
        }
    }

    /// <summary>
    /// Query to get Mid-term predicted measurements for Arcs (60 minutes)
    /// </summary>
    public class MeasurementMidTermPredictedSelect : QueryBase<MeasurementMidTermPredictedDto>, IMeasurementSelect
    {
        public MeasurementMidTermPredictedSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public int? Id { get; set; }

        public DateTime From { get; set; }

        public DateTime To { get; set; }

        public string Guid { get; set; }

        public string Type { get; set; }

        protected override string GetExecuteQuery()
        {
            // MTP is this query's contest code; the rows map to MeasurementMidTermPredictedDto.
            link.AddParameter("@contest", "MTP", SqlDbType.VarChar);
            link.AddParameter("@startDate", From.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@endDate", To.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@arcList", this.Id, SqlDbType.VarChar);
            link.AddParameter("@dayType", null, SqlDbType.VarChar);
            link.AddParameter("@class", 0, SqlDbType.Int);
            link.AddParameter("@stepIndex", 0, SqlDbType.Int);

            return "[dbo].[GetArcMeasures]";
        }

        /// <summary>
        /// Same path as the other two queries: set the procedure command type, then run the typed
        /// Execute.
        /// </summary>
        IEnumerable IMeasurementSelect.Execute()
        {
            link.CommandType = System.Data.CommandType.StoredProcedure;
            return this.Execute();
        }
    }
}
