/*
 * Calls dbo.PLS_SetPlausabilityGapAndConsecutiveZeros on the Omnia database.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Plausability;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Plausability
{
    /// <summary>
    /// Set gap and consecutive zeros
    /// </summary>
    public class SetPlausabilityGapAndConsecutiveZeros : CommandBase<string>, IUpdateCommand<string>
    {
        public SetPlausabilityGapAndConsecutiveZeros(ISqlServerLink link) : base(link)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery(string fake)
        {
            // StoredProcedure makes the returned name run as a procedure call, and no parameters
            // are bound on the link.
            link.CommandType = CommandType.StoredProcedure;
            return "dbo.PLS_SetPlausabilityGapAndConsecutiveZeros";
        }
    }
}
