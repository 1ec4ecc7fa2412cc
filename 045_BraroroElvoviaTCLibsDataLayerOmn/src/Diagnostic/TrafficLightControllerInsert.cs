/*
 * Inserts one traffic light controller status into Omnia through a stored procedure.
 * GetExecuteQuery adds the id, time and status, lifts three known keys out of Parameters into
 * their own int arguments, and also sends the whole list as ParameterDto rows.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Collections.Generic;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    public class TrafficLightControllerInsert : CommandBase<DiagnosticStatusDto>, IDiagnosticInsertCommand
    {
        public TrafficLightControllerInsert(ISqlServerLink link)
            : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(DiagnosticStatusDto dto)
        {
            link.CommandType = System.Data.CommandType.StoredProcedure;
            link.AddParameter("@ControllerId", dto.AssetId, SqlDbType.Int);
            // DateTime2 keeps the full precision of StatusTime, which the DateTime type would
            // round.
            link.AddParameter("@StatusTime", dto.StatusTime, SqlDbType.DateTime2);
            link.AddParameter("@StatusId", dto.Status, SqlDbType.Int);
                        
            // The first entry whose Key is exactly "PLAN" wins; string == is ordinal and
            // case-sensitive, so "plan" is ignored.
            var parameter = dto.Parameters.FirstOrDefault(p => p.Key == "PLAN");
            if (parameter != null)
            {
                try
                {
                    // If the int cast throws, as it does for a Value holding the string "5", the
                    // catch sends @PlanId as DBNull instead of failing the insert.
                    link.AddParameter("@PlanId", (int)parameter.Value, SqlDbType.Int);
                } catch
                {
                    link.AddParameter("@PlanId", DBNull.Value);
                }
            } else
            {
                link.AddParameter("@PlanId", DBNull.Value);
            }

            // Same lookup and DBNull fallback as for PLAN, here for @ControllerOpModeId.
            parameter = dto.Parameters.FirstOrDefault(p => p.Key == "OPERATING_MODE");
            if (parameter != null)
            {
                try
                {
                    link.AddParameter("@ControllerOpModeId", (int)parameter.Value, SqlDbType.Int);
                }
                catch
                {
                    link.AddParameter("@ControllerOpModeId", DBNull.Value);
                }
            }
            else
            {
                link.AddParameter("@ControllerOpModeId", DBNull.Value);
            }

            // Same again, for CUSTOM_MODE and @CustomModeId.
            parameter = dto.Parameters.FirstOrDefault(p => p.Key == "CUSTOM_MODE");
            if (parameter != null)
            {
                try
                {
                    link.AddParameter("@CustomModeId", (int)parameter.Value, SqlDbType.Int);
                }
                catch
                {
                    link.AddParameter("@CustomModeId", DBNull.Value);
                }
            }
            else
            {
                link.AddParameter("@CustomModeId", DBNull.Value);
            }

            // The full list, including the three keys already sent on their own, goes under the
            // ControllerStatusParameter type name with ParameterDto rows.
            link.AddParameter("@Params", GetDTOParameters(dto), "ControllerStatusParameter", typeof(ParameterDto));

            return @"dbo.DiagnosticStatus_InsertTrafficLightControllers";
        }

        private IEnumerable<ParameterDto> GetDTOParameters(DiagnosticStatusDto dto)
        {
            // An empty list yields null rather than an empty sequence.
            if (!dto.Parameters.Any()) return null;

            // Null entries are dropped, and each Value becomes its ToString() text, with a null
            // Value staying null; Value 3 becomes "3". The sequence is deferred LINQ and is built
            // only when enumerated.
            return dto?.Parameters?.Where(p => p != null).Select(p => new ParameterDto() { Key = p.Key, Value = p.Value?.ToString() });            
        }
    }
}
