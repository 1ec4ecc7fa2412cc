/*
 * Supplies MVC's controller list from the dependency factory's registrations: every type
 * registered against IHostedController becomes a controller. WebHostWraper installs this provider
 * while configuring MVC, and the controllers are then created from the container.
 */
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.AspNetCore.Mvc.Controllers;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting;
using System;
using System.Linq;
using System.Reflection;

namespace Braroro.Elvovia.TC.Libs.Hosting.AspNetCore
{
    public class RegisterControllerFeatureProvider : IApplicationFeatureProvider<ControllerFeature>
    {
        private readonly IDependencyFactory dependencyFactory;

        public RegisterControllerFeatureProvider(IDependencyFactory dependencyFactory)
        {
            this.dependencyFactory = dependencyFactory ?? throw new ArgumentNullException(nameof(dependencyFactory));
        }

        public void PopulateFeature(IEnumerable<ApplicationPart> parts, ControllerFeature feature)
        {
            // The registered type must equal IHostedController exactly, so a type mapped only
            // under another interface is not picked up; each matching registration adds its mapped
            // type.
            dependencyFactory.Registrations
                .Where(x => x.RegisteredType.Equals(typeof(IHostedController)))
                .Select(x => x.MappedToType.GetTypeInfo())
                .ToList()
                .ForEach(x => feature.Controllers.Add(x));
        }
    }
}
