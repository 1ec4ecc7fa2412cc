/*
 * Reads controller plans from the Omnia database for chosen controller and plan-progress pairs and
 * returns them as ControllerPlan models. ControllerPlanProvider hands the pair list to
 * ControllerPlanSelect through Execute's setup callback, and the select appends one OR'd condition
 * per pair. Each result row becomes a ControllerPlanDto through DataRow mapping, then a
 * ControllerPlan through ControllerPlanMappings. UseDataLayerControllerPlans registers the mapping
 * config, the provider and the select with the dependency factory.
 */
using Braroro.Elvovia.TC.Libs.DataLayer.ControllerPlans;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using System;
using AutoMapper;
using Braroro.Elvovia.Libs.DependencyInjection;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ControllerPlans
{
    /// <summary>
    /// One joined row: CycleLength and Offset come from PL_ControllerPlans, and the other members
    /// come from the PL_ScatsPlanDescr columns selected with plnDescr.*.
    /// </summary>
    public class ControllerPlanDto
    {
        public int? CycleLength { get; set; }

        public int? Offset { get; set; }

        public int ControllerId { get; set; }

        public int PlanProgressId { get; set; }

        public int? StartA { get; set; }

        public int? StartB { get; set; }

        public int? StartC { get; set; }

        public int? StartD { get; set; }

        public int? StartE { get; set; }

        public int? StartF { get; set; }

        public int? StartG { get; set; }
    }

    public class ControllerPlanMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<DataRow, ControllerPlanDto>()
            .MapFromDataRow<DataRow, ControllerPlanDto>();

            // The model is filled from the DTO by matching member names, with no member-specific
            // rules.
            CreateMap<ControllerPlanDto, ControllerPlan>();
        }
    }

    public class ControllerPlanProvider : IControllerPlansProvider
    {
        private readonly IControllerPlanSelect controlerPlanSelect;
        private readonly IMapperResolver mapper;

        public ControllerPlanProvider(IControllerPlanSelect controlerPlanSelect, IMapperResolver mapper)
        {
            this.controlerPlanSelect = controlerPlanSelect ?? throw new ArgumentNullException(nameof(controlerPlanSelect));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        /// <summary>
        /// Implemented explicitly, so it can only be called through IControllerPlansProvider.
        /// ToList runs the query at once and returns a materialized list.
        /// </summary>
        IEnumerable<ControllerPlan> IControllerPlansProvider.Select(List<Tuple<int, int>> planProgressIdAndControllerId)
        {
            var result = controlerPlanSelect.Execute(q => ((IControllerPlanSelect)q).planProgressIdAndControllerId = planProgressIdAndControllerId)
                .Select(x => mapper.Map<ControllerPlan>(x))
                .ToList();

            return result;
        }
    }

    public class ControllerPlanSelect : QueryBase<ControllerPlanDto>, IControllerPlanSelect
    {
        private const string queryString = @"select ctrlPln.CycleLength, ctrlPln.Offset, plnDescr.*
              from[dbo].[PL_ControllerPlans] ctrlPln
              inner join PL_ScatsPlanDescr plnDescr on ctrlPln.ControllerID = plnDescr.ControllerID and plnDescr.PlanProgressID = ctrlPln.ProgressID";

        public ControllerPlanSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = @"Omnia";
        }

        /// <summary>
        /// Null leaves the query unfiltered; the provider sets this list inside Execute's callback.
        /// </summary>
        public List<Tuple<int, int>> planProgressIdAndControllerId { get; set; }

        protected override string GetExecuteQuery()
        {
            if (planProgressIdAndControllerId != null)
            {
                // Each pair becomes one bracketed condition joined with OR. Two pairs give
                // "(ProgressID = 5 and ControllerID = 3) or (...)". An empty list matches no
                // rows.
                if (planProgressIdAndControllerId.Count == 0)
                {
                    return queryString + " where 1 = 0";
                }

                // Item1 of each tuple is compared with ControllerID and Item2 with ProgressID, and
                // the integers are written into the SQL text itself.
                return queryString + $" where { string.Join(" or ", planProgressIdAndControllerId.Select(x => $"(ctrlPln.ProgressID = {x.Item2} and ctrlPln.ControllerID = {x.Item1})")) }";
            }

            // With no list set, every controller plan that has a matching plan description row is
            // returned.
            return queryString;
        }
    }

    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerControllerPlans(this IDependencyFactory dependencyFactory)
        {
            // The mapping config and the provider are registered under their full type names; the
            // select is registered without a name.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, ControllerPlanMappings>(typeof(ControllerPlanMappings).FullName);
            dependencyFactory.RegisterType<IControllerPlansProvider, ControllerPlanProvider>(typeof(ControllerPlanProvider).FullName);
            dependencyFactory.RegisterType<IControllerPlanSelect, ControllerPlanSelect>();

            return dependencyFactory;
        }
    }
}
