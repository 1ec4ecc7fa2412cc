using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Provides a query for executing a stored procedure in SQL Server.
    /// </summary>
    public class MeasurementArcAsnSelect60 : QueryBase<MeasurementAssignedDto>, IMeasurementSelect
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MeasurementArcAsnSelect60"/> class.
        /// </summary>
        /// <param name="link">the database link</param>
        /// <param name="mapper">the mapper resolver</param>
        public MeasurementArcAsnSelect60(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // The link targets the Mistic database for every query built on this instance.
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public int? Id { get; set; }

        /// <summary>
        /// Gets or sets the From.
        /// </summary>
        public DateTime From { get; set; }

        /// <summary>
        /// Gets or sets the To.
        /// </summary>
        public DateTime To { get; set; }

        /// <summary>
        /// Gets or sets the Guid.
        /// </summary>
        public string Guid { get; set; }


        /// <summary>
        /// Gets or sets the measure type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the datasource type.
        /// </summary>
        public DataSourceType DataSourceType { get; set; }

        /// <summary>
        /// Gets the query text.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            link.AddParameter("@contest", "ASN", SqlDbType.VarChar);
            // From and To are converted to local time before binding, so UTC values reach the
            // procedure as the local clock time; a value whose Kind is Local is passed unchanged.
            link.AddParameter("@startDate", From.ToLocalTime(), SqlDbType.DateTime);
            link.AddParameter("@endDate", To.ToLocalTime(), SqlDbType.DateTime);
            // The nullable arc id is bound as a single VarChar arc list, so this query covers at
            // most one arc.
            link.AddParameter("@arcList", Id, SqlDbType.VarChar);
            // The hourly assigned table is named here; the same procedure serves other contests
            // and tables through these parameters.
            link.AddParameter("@asnTableName", "D_ASN_ARC_60", SqlDbType.VarChar);
            // A null day type and zero class and step index are passed on every call.
            link.AddParameter("@dayType", null, SqlDbType.VarChar);
            link.AddParameter("@class", 0, SqlDbType.Int);
            link.AddParameter("@stepIndex", 0, SqlDbType.Int);

            return "[dbo].[GetArcMeasuresProfiler]";
        }

        IEnumerable IMeasurementSelect.Execute()
        {
            // Execute needs the stored procedure command type; the returned text is a procedure
            // name, not SQL.
            link.CommandType = System.Data.CommandType.StoredProcedure;

            return Execute();
        }
    }
}
