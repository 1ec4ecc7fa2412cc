/*
 * Lists candidate owners by selecting from a table-valued function in the Omnia database. It uses
 * plain SQL text rather than a stored procedure and maps the rows to PossibleOwnerDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkflowManager
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using System.Data;


    public class PossibleOwnerSelect : QueryBase<PossibleOwnerDto>, IPossibleOwnerSelect
    {
        public PossibleOwnerSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        public int? AreaID { get; set; }

        public int? TemplateID { get; set; }

        public int Limit { get; set; }

        public int? ExcludeId { get; set; }

        protected override string GetExecuteQuery()
        {
            link.CommandType = CommandType.Text;
            // Each unset nullable filter becomes DBNull, so the function receives a database null
            // instead of a missing parameter.
            link.AddParameter("@AreaID", AreaID != null ? (object)AreaID : System.DBNull.Value);
            // Limit cannot be null; if it is left unset, it is sent as 0.
            link.AddParameter("@Limit", Limit);
            link.AddParameter("@TemplateID", TemplateID != null ? (object)TemplateID : System.DBNull.Value);
            // ExcludeId is bound to @RequestingID, which is the function's fourth argument.
            link.AddParameter("@RequestingID", ExcludeId != null ? (object)ExcludeId : System.DBNull.Value);

            return "select UserID, Firstname, Lastname, Username from dbo.WM_GetAvailableOwnerIds(@AreaID, @Limit, @TemplateID,@RequestingID)";
        }
    }
}
