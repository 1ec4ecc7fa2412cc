/*
 * Loads the detail rows of every stored library message from Mistic, one row per virtual-unit
 * detail, with its layout and style module joined in. QueryBase runs the SQL from GetExecuteQuery
 * and maps each row to VmsMessageDetailDto.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.VmsMessages;

    public class VmsMessageLibraryDetailSelect : QueryBase<VmsMessageDetailDto>
    {
        public VmsMessageLibraryDetailSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        protected override string GetExecuteQuery()
        {
            // libraryId fills both UiId and Id, whereas the queue detail query fills them from
            // different columns. logicalUnitId comes from the style module's orderNumber, and
            // virtualUnitId comes from virtualUnitOrderNumber. The inner joins drop any library
            // that has no details, and any detail whose layout or style module is missing. No
            // other filter applies.
            return @"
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
            ";
        }
    }
}
