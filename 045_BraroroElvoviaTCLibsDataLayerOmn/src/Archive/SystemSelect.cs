/*
 * Reads every subsystem row not flagged as deleted, aliasing SubSystemID to Id, Name to
 * AssetSystemUid and ExternalID to ExternalId so the columns line up with SystemDto properties.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class SystemSelect : QueryBase<SystemDto>
    {
        public SystemSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// The text has no parameters, so the query returns the full table minus rows with Deleted
        /// set.
        /// </summary>
        protected override string GetExecuteQuery() => @"
                    SELECT
                         D.[SubSystemID] AS Id
                        ,D.[GUID]
                        ,D.[Name] AS AssetSystemUid
                        ,D.[ExternalID] AS ExternalId
                    FROM  SubSystems D
                    WHERE D.Deleted=0
                ";
    }
}
