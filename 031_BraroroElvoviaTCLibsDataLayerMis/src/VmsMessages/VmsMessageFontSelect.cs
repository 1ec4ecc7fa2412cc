/*
 * Reads the font list from the Mistic database into VmsMessageFontDto items, one for each id and
 * name pair.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageFontSelect : QueryBase<VmsMessageFontDto>, IVmsMessageSelect
    {
        public VmsMessageFontSelect(ISqlServerLink link, IMapperResolver mapper)
         : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // Grouping by id and fontName collapses duplicate rows. If a font has rows with type
            // ids 3 and 1, MIN returns 1 as its fontTypeId.
            return base.GetExecuteQuery(@"
            SELECT 
                id AS fontId, 
                fontName, 
                MIN(fontTypeId) AS fontTypeId 
            FROM S_VMS_FONTS
            GROUP BY id, fontName
           ");
        }
    }
}
