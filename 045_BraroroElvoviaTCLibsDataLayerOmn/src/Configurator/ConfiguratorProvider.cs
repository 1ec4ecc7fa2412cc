/*
 * Looks up one network parameter value by name. It resolves the configurator query by its
 * registered key, sets the name on it, runs it, and maps each returned item to ConfiguratorDto. It
 * returns the first Parameter, or null when no query resolves or nothing comes back. A null
 * dependency passed to the constructor makes construction fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.Configuration;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Configurator
{
    public class ConfiguratorProvider : IConfiguratorProvider
    {
        private readonly IDependencyResolver dependencyResolver;
        private readonly IMapperResolver mapper;

        public ConfiguratorProvider(IDependencyResolver dependencyResolver, IMapperResolver mapper)
        {
            this.dependencyResolver = dependencyResolver ?? throw new InvalidOperationException(nameof(dependencyResolver));
            this.mapper = mapper ?? throw new InvalidOperationException(nameof(mapper));
        }

        public string SelectNetworkParameter(string paramName)
        {
            // The key must match the name registered in DependencyFactoryExtensions. A null
            // resolve result is treated as "no value" rather than an error.
            if (!(dependencyResolver.Resolve<IConfiguratorSelect>("ConfiguratorSelectNetworkParameter") is IConfiguratorSelect query))
            {
                return null;
            }

            query.ParamName = paramName;

            // Execute returns an untyped sequence, so each item is cast to object before mapping.
            // The mapping is deferred, so Any and FirstOrDefault each enumerate the result.
            IEnumerable<ConfiguratorDto> list = query.Execute()
                .Cast<object>()
                .Select(dto => mapper.Map<ConfiguratorDto>(dto));

            if (!list.Any())
            {
                return null;
            }

            return list.FirstOrDefault().Parameter;
        }
    }
}
