/*
 * Reads predicted 15-minute rows for one arc from the D_PRE_ARC_15 table with plain SQL text
 * instead of a stored procedure. Callers set Id, From and To, then call Execute through
 * IMeasurementSelect.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementPredictedSelect : QueryBase<MeasurementPredictedDto>, IMeasurementSelect
    {
        public MeasurementPredictedSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        #region IMeasurementSelect Members

        public int? Id { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string Guid { get; set; }
        public string Type { get; set; }

        IEnumerable IMeasurementSelect.Execute()
        {
            return Execute();
        }

        #endregion IMeasurementSelect Members

        /// <summary>
        /// In the $@ string, {{0}}, {{1}} and {{2}} come out as the literal placeholders {0}, {1}
        /// and {2}, which the base overload fills with Id, From and To. Both date bounds are
        /// inclusive, and the command type is not set here.
        /// </summary>
        protected override string GetExecuteQuery()
        {
            return base.GetExecuteQuery(
                                    $@"SELECT 
                 [date]
                ,[STEP_CODE]
                ,[Step_Index]
                ,[ID_ARC]
                ,[flow]
                ,[t_time]
                ,[speed]
                ,[dens]
            FROM [D_PRE_ARC_15]
            WHERE [ID_ARC] = {{0}} AND
                [DATE] >= {{1}} AND
                [DATE] <= {{2}}", Id, From, To);
        }
    }
}
