/*
 * Inserts a work order described by a generic Command. Insert maps the command to a WorkOrderDto
 * through the mapper resolver, which WorkOrderMappings configures, and hands the result to the
 * insert command. That command is resolved from the dependency resolver on every call rather than
 * once in the constructor.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.WorkOrder;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.WorkOrder
{
    public class WorkOderProvider : IWorkOrderProvider
    {
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;

        public WorkOderProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
        {
            // Both dependencies are required; a null argument fails construction immediately
            // instead of at the first insert.
            this.dependencyResolver = dependencyResolver ?? throw new InvalidOperationException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new InvalidOperationException(nameof(mapper));
        }

        public bool Insert(Command command)
        {
            // NotNull guards a missing registration, and its message names the command's
            // associated asset.
            var cmd = dependencyResolver.Resolve<IInsertCommand<WorkOrderDto>>().NotNull(() => "IInsertCommand not found for " + command.AssociatedAsset);
            return cmd.Execute(mapper.Map<WorkOrderDto>(command));
        }
    }
}
