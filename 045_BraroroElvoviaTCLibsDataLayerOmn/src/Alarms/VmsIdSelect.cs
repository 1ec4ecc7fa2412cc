/*
 * Looks up, in the Omnia database, the numeric VariableMessageSignID of the sign whose guid equals
 * Guid, and returns it as VmsIdDto.Id.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    public class VmsIdDto
    {
        public int Id { get; set; }
    }

    public interface IVmsIdSelect : IQuery<VmsIdDto>
    {
        string Guid { get; set; }
    }

    public class VmsIdSelect : QueryBase<VmsIdDto>, IVmsIdSelect
    {
        public string Guid { get; set; }

        public VmsIdSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = Omnia.Constants.Database;
        }

        protected override string GetExecuteQuery()
        {
            // Guid is bound as a parameter rather than formatted into the text, and a null Guid is
            // sent as an empty string instead of NULL.
            link.AddParameter("@guid", Guid ?? string.Empty, SqlDbType.NVarChar);
            return "select VariableMessageSignID as Id from VariableMessageSigns where guid = @guid";
        }
    }
}
