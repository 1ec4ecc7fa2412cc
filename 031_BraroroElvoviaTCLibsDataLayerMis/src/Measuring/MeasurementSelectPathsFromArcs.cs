/*
 * Builds a query listing one path's arcs in arc order for one step code. It left-joins each arc's
 * travel time and speed from a per-day 15-minute table in a historical database. That database is
 * named after the configured connection for the Mistic database with a _HIS suffix, and the table
 * name embeds TableDate. TableDate, IdPath and Step_Code therefore have to be set before
 * execution.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementSelectPathsFromArcs : QueryBase<MeasurementPathsFromArcsDto>, IMeasurementSelectPaths<MeasurementPathsFromArcsDto>
    {
        private readonly IDatabaseConfig config;

        public MeasurementSelectPathsFromArcs(ISqlServerLink link, IMapperResolver mapper, IDatabaseConfig config)
            : base(link, mapper)
        {

            // This database name is also the key GetExecuteQuery uses to look up the connection
            // whose name prefixes the historical database.
            link.Database = "Mistic";
            this.config = config ?? throw new ArgumentException(nameof(config));
        }

        public int Step_Code { get; set; }
        public int? Step_index { get; set; }
        public int IdPath { get; set; }
        public string TableDate { get; set; }
        public int TableMinute { get; set; }
        public string Guid { get; set; }
        public string Type { get; set; }

        IEnumerable<MeasurementPathsFromArcsDto> IMeasurementSelectPaths<MeasurementPathsFromArcsDto>.Execute()
        {
            return Execute();
        }

        protected override string GetExecuteQuery()
        {
            var connectionData = config.GetConnection(link.Database);

            // Step_Code is sent as smallint and IdPath as int; the where clause filters on both.
            link.AddParameter("@Step_Code", Step_Code, SqlDbType.SmallInt);
            link.AddParameter("@Id_Path", IdPath, SqlDbType.Int);

            // Closing brackets are doubled so the date text cannot end the bracketed table name
            // early; for example "a]b" becomes "a]]b". A null TableDate stays null.
            var tableDate = TableDate?.Replace("]", "]]");

            return $@"

				Select 
                        ASN.date as StartDate,
                        PA.ID_PATH as IdPath,
                        PA.ID_ARC as IdArc, 
                        PA.arc_order as ArcOrder,
                        ASN.STEP_CODE as StepCode,
                        ASN.t_time as TravelTime,
                        ASN.speed as Speed
                from [dbo].[D_PATH_ARC] PA
                left join [{connectionData.Name}_HIS].[dbo].[DAY_{tableDate}_D_ASN_ARC_15] ASN on PA.ID_ARC = ASN.ID_ARC
                where PA.ID_PATH = @Id_Path and step_code=@Step_Code
                order by STEP_CODE, arc_order
            ";
        }
    }
}
