/*
 * Reads every font character decoder row from the Mistic database into
 * VmsMessageFontCharDecoderDto items, with no filter.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageFontCharDecoderSelect : QueryBase<VmsMessageFontCharDecoderDto>, IVmsMessageSelect
    {
        public VmsMessageFontCharDecoderSelect(ISqlServerLink link, IMapperResolver mapper)
         : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // Sorting by fontName and then charCode keeps each font's rows together in ascending
            // code order, so each font's entries come out as one contiguous run.
            return base.GetExecuteQuery(@"
            SELECT 
		        [fontName],
		        [charCode],
		        [charCodeDecoded]
            FROM S_VMS_FONT_CHAR_DECODER
            ORDER BY fontName, charCode
           ");
        }
    }
}
