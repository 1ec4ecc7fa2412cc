/*
 * Reads library message detail rows for VMS display. The SQL joins each library to its
 * virtual-unit details, then to the layout and style module that each detail names. QueryBase
 * returns the rows as VmsMessageDetailDto. Parameters must be assigned before the query text is
 * built, because GetExecuteQuery reads Parameters.Id.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageLibraryDetailVuSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
    {
        /// <summary>
        /// The base constructor runs first; then the passed link's Database is set to Mistic.
        /// </summary>
        public VmsMessageLibraryDetailVuSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper) { link.Database = "Mistic"; }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // An Id of 0 selects every library. With Id = 7 the filter becomes (L.libraryId = 7 OR
            // 0 = 7), which keeps library 7 only. With Id = 0 the second test is true for every
            // row. The inner joins drop any detail without a matching layout or style module.
            return base.GetExecuteQuery(@"
            SELECT 
                L.libraryId AS UiId
                , L.libraryId AS Id
                , L.styleId
                , SM.styleModuleId
	            , SM.orderNumber AS logicalUnitId
                , LY.layoutId
	            , LY.layoutFileXml
	            , LY.useLayoutAsStyle
	            , D.virtualUnitOrderNumber AS virtualUnitId
                , D.message
                , D.layoutRows
                , D.iconRows
                , D.symbolRows
                , D.fontdimRows
                , D.fontSize
                , D.effectType
                , D.orderNumber
                , D.pageIndex
                , D.pageNumber
                , D.timeInterval
            FROM S_VMS_LIBRARY AS L
            INNER JOIN dbo.S_VMS_LIBRARY_VU_DETAILS as D ON L.libraryId = D.libraryId
            INNER JOIN dbo.S_VMS_LAYOUTS as LY ON D.layoutId = LY.layoutId
            INNER JOIN dbo.S_VMS_STYLEMODULES as SM ON D.styleModuleId = SM.styleModuleId
            WHERE (L.libraryId = {0} OR 0 = {0})
            ",
              Parameters.Id);
        }
    }
}
