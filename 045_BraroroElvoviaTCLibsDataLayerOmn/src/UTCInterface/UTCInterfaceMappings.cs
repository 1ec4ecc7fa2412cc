/*
 * Registers the DataRow maps that let the UTC interface queries turn result rows into PlanInfo,
 * SignalGroupInfo and UpdatePlanDtoResult objects.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.UTCInterface
{
    using System.Data;
    using Braroro.Elvovia.TC.Libs.DataModels.UTCInterface;
    using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

    public class UTCInterfaceMappings : MapperConfigBase
    {
        /// <inheritdoc />
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, PlanInfo>()
                .MapFromDataRow(false);
            CreateMap<DataRow, SignalGroupInfo>()
                .MapFromDataRow(false);
            CreateMap<DataRow, UpdatePlanDtoResult>()
                .MapFromDataRow(false);
        }
    }
}
