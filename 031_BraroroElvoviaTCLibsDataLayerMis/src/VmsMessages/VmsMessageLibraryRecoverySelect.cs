/*
 * Lists the ids of Mistic library entries whose imageId is NULL or empty. It returns VmsMessageDto
 * items with only Id set, taken from libraryId.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageLibraryRecoverySelect : QueryBase<VmsMessageDto>, IVmsMessageSelect
    {
        public VmsMessageLibraryRecoverySelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // The ids returned here match the libraryId key that VmsMessageLibraryUpdate uses when
            // it sets imageId.
            return base.GetExecuteQuery(@"
            SELECT libraryId as Id
            FROM S_VMS_LIBRARY
            WHERE imageId IS NULL OR imageId = ''
            ");
        }
    }
}
