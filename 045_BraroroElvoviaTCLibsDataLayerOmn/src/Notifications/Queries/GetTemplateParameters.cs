/*
 * Reads every template parameter row from the Omnia database, adding each parameter's type name
 * from a join. The inherited notification select base works with the link and mapper and takes its
 * SQL from the GetExecuteQuery override below, yielding TemplateParameterDto results.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Dtos;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications.Queries
{
    public class GetTemplateParameters : NotificationSelectBase<TemplateParameterDto>
    {
        public GetTemplateParameters(
            ISqlServerLink link,
            IMapperResolver mapper) :
            base(link, mapper)
        {
            // Runs after the base constructor, pointing the injected link at Omnia for this query.
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            // The inner JOIN drops parameters whose ParameterTypeId has no ParameterTypes row, and
            // with no WHERE clause every template's parameters come back.
            return "SELECT\r\n" +
                "\t            tp.Id\r\n" +
                "\t            , tp.TemplateId\r\n" +
                "\t            , tp.ParameterLabel\r\n" +
                "\t            , tp.ParameterKey\r\n" +
                "\t            , pt.TypeName AS ParameterTypeName\r\n" +
                "\t            , tp.Visible\r\n" +
                "\t            , tp.[System]\r\n" +
                "\t            , tp.UserEditable\r\n" +
                "\t            , tp.ShowInReports\r\n" +
                "\t            , tp.SystemEditable\r\n" +
                "            FROM NM_TemplateParameters tp\r\n" +
                "            JOIN ParameterTypes pt ON tp.ParameterTypeId = pt.ParameterTypeID";
        }
    }
}
