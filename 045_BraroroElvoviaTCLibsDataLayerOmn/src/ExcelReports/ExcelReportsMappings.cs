/*
 * Declares the AutoMapper maps that the Excel report providers rely on. Every DTO can be filled
 * from a DataRow returned by its query, and each DTO maps to its data model. A reverse map from
 * model to DTO exists only for ReportRequests and UIDownloads, because only their providers
 * convert models back to DTOs for updates and inserts.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
    using System.Data;
    using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;

    public class ExcelReportsMappings : MapperConfigBase
    {
        #region Overrides of MapperConfigBase

        protected override void OnRegisterMappings()
        {
            // Row-to-DTO maps turn query results into DTOs. The SELECT statements name their
            // columns after the DTO properties, for example with the ReportDescripcion alias.
            CreateMap<System.Data.DataRow, ReportRequestDTO>().MapFromDataRow(true);
            this.CreateMap<ReportRequestDTO, DataModels.ExcelReports.ReportRequests>();
            this.CreateMap<DataModels.ExcelReports.ReportRequests, ReportRequestDTO>();

            CreateMap<System.Data.DataRow, ReportRequestParameterValueDTO>().MapFromDataRow(true);
            this.CreateMap<ReportRequestParameterValueDTO, DataModels.ExcelReports.ReportRequestParameterValue>();

            CreateMap<System.Data.DataRow, ReportColumnDTO>().MapFromDataRow(true);
            this.CreateMap<ReportColumnDTO, ReportColumn>();

            CreateMap<System.Data.DataRow, UIDownloadsDTO>().MapFromDataRow(true);
            this.CreateMap<UIDownloadsDTO, DataModels.ExcelReports.UIDownloads>();
            this.CreateMap<DataModels.ExcelReports.UIDownloads, UIDownloadsDTO>();

        }

        #endregion
    }
}
