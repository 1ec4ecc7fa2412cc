/*
 * Registers the three DataRow-to-object maps the mapper uses to turn rows from the exporter's
 * queries into a controller GUID, a colour name and a controller signal group.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.SignalGroupFeedbackExporter
{
    using System.Data;
    using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;
    using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

    public class SignalGroupFeedbackExporterProviderMappings : MapperConfigBase
    {
        /// <inheritdoc />
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, ControllerGuidDto>()
                .MapFromDataRow(false);

            CreateMap<DataRow, SignalGoupColorNameDto>()
                .MapFromDataRow(false);

            CreateMap<DataRow, ControllerSignalGroup>()
                .MapFromDataRow(false);
        }
    }
}
