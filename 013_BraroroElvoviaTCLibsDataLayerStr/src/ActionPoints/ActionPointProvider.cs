/*
 * Exposes action point and controller plan reads to callers. Each method sets the parameters of an
 * injected query object inside the Execute callback, then maps the returned DTOs to domain models
 * through the mapper resolver. The three queries are separate objects, so each method touches only
 * its own query.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.ActionPoints;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager.ActionPoints
{
    public class ActionPointProvider : IActionPointProvider
    {
        private readonly IActionPointByActionSetSelect actionPointByActionSetSelect;
        private readonly IActionPointByTypeSelect actionPointByTypeSelect;
        private readonly IControllerPlansByActionPointSelect controllerPlansByActionPointSelect;
        private readonly IMapperResolver mapper;

        public ActionPointProvider(
            IActionPointByActionSetSelect actionPointByActionSetSelect,
            IActionPointByTypeSelect actionPointByTypeSelect,
            IControllerPlansByActionPointSelect controllerPlansByActionPointSelect,
            IMapperResolver mapper)
        {
            // Every dependency is required; a null argument throws here at construction rather
            // than at first use.
            this.controllerPlansByActionPointSelect = controllerPlansByActionPointSelect ?? throw new ArgumentNullException(nameof(controllerPlansByActionPointSelect));
            this.actionPointByActionSetSelect = actionPointByActionSetSelect ?? throw new ArgumentNullException(nameof(actionPointByActionSetSelect));
            this.actionPointByTypeSelect = actionPointByTypeSelect ?? throw new ArgumentNullException(nameof(actionPointByTypeSelect));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        public IEnumerable<ControllerPlan> GetControllerPlansByActionPointId(List<int> actionPointIds)
        {
            // The callback sets the filter on the query object this provider holds, so each call
            // replaces the ids left from the previous call.
            return this.controllerPlansByActionPointSelect
                .Execute(q =>
                {
                    ((IControllerPlansByActionPointSelect)q).ActionPointIds = actionPointIds;
                }).Select(x => this.mapper.Map<ControllerPlan>(x));
        }

        public IEnumerable<ActionPoint> SelectByActionSetId(int actionSetId)
        {
            // Select is deferred, so each DTO is mapped to ActionPoint only as the returned
            // sequence is enumerated.
            return this.actionPointByActionSetSelect
                .Execute(q =>
                {
                    ((IActionPointByActionSetSelect)q).ActionSetId = actionSetId;
                }).Select(x => this.mapper.Map<ActionPoint>(x));
        }

        /// <summary>
        /// A null actionPointIds returns every enabled action point of that type; an empty list
        /// returns none.
        /// </summary>
        public IEnumerable<ActionPoint> SelectByType(string type, List<int> actionPointIds)
        {
            // Both Type and the ids are assigned on every call, so passing a null list here also
            // clears any ids left from an earlier call.
            return this.actionPointByTypeSelect
                .Execute(q =>
                {
                    ((IActionPointByTypeSelect)q).Type = type;
                    ((IActionPointByTypeSelect)q).ActionPointIds = actionPointIds;
                }).Select(x => this.mapper.Map<ActionPoint>(x));
        }
    }
}
