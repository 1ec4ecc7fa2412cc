/*
 * Builds the SELECT for live subsystems (Deleted=0), returning Name as AssetSystemUid, with
 * optional Id and Guid filters appended as AND clauses. There is no CTE or row numbering here, so
 * every matching row is returned.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;
using System.Data;
using System.Text;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.System
{
    public class SystemSelect : QueryBase<SystemDto>, IDeviceSelect<SystemDto>
    {
        public SystemSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Id 0 and a null or whitespace Guid each turn off their filter; with neither set, all
        /// live subsystems are listed.
        /// </summary>
        public int Id { get; set; }
        public string Guid { get; set; }

        protected override string GetExecuteQuery()
        {
            StringBuilder where = new StringBuilder($@"
                    SELECT
                         D.[SubSystemID] AS Id
                        ,D.[GUID]
                        ,D.[Name] AS AssetSystemUid
                        ,D.[ExternalID] AS ExternalId
                    FROM  SubSystems D
                    WHERE D.Deleted=0
                ");

            if (Id != 0)
            {
                where.Append($@"
                AND D.[SubSystemID] = {Id}
            ");
            }
            if (!string.IsNullOrWhiteSpace(Guid))
            {
                link.AddParameter("@Guid", Guid, SqlDbType.NVarChar, 255);
                where.Append(@"
                AND D.[GUID] = @Guid
            ");
            }

            var script = where.ToString();
            return script;
        }
    }
}
