/*
 * Reads per-virtual-unit detail rows for library entries into VmsMessageDetailDto items. Each
 * entry is joined to its details, its layout and its style module. Parameters must be set before
 * the query runs, because its Id is read to build the filter.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.VmsMessages
{
    public class VmsMessageLibraryVuDetailSelect : QueryBase<VmsMessageDetailDto>, IVmsMessageSelect
    {
        public VmsMessageLibraryVuDetailSelect(ISqlServerLink link, IMapperResolver mapper)
         : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        public VmsMessageParameters Parameters { get; set; }

        protected override string GetExecuteQuery()
        {
            // Parameters.Id fills {0}. With 0, the test 0 = 0 holds and every library is returned;
            // with 42, only library 42 is returned. The inner joins leave out details that lack a
            // layout or a style module. libraryId comes back as both UiId and Id, and the style
            // module's orderNumber becomes logicalUnitId.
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
                , L.activationTypeId
            FROM S_VMS_LIBRARY AS L
            INNER JOIN dbo.S_VMS_LIBRARY_VU_DETAILS as D ON L.libraryId = D.libraryId
            INNER JOIN dbo.S_VMS_LAYOUTS as LY ON D.layoutId = LY.layoutId
            INNER JOIN dbo.S_VMS_STYLEMODULES as SM ON D.styleModuleId = SM.styleModuleId
            WHERE (L.libraryId = {0} OR 0 = {0})
            ", Parameters.Id);
        }
    }
}
