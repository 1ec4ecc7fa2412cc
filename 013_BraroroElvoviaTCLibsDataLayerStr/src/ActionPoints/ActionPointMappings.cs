/*
 * Registers AutoMapper maps in two steps for each kind, DataRow to DTO and then DTO to domain
 * model, for action points and for controller plans.
 */
using System.Data;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager.ActionPoints
{
    public class ActionPointMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, ActionPointDto>().MapFromDataRow();
            CreateMap<ActionPointDto, ActionPoint>();

            CreateMap<DataRow, ControllerPlanDto>().MapFromDataRow();
            CreateMap<ControllerPlanDto, ControllerPlan>();
        }
    }
}
