/*
 * Startup class for the web host that lets every registered IConfigureHosting add services and
 * middleware, then finishes the pipeline with request localization and MVC.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc.ApplicationParts;
using Microsoft.Extensions.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.Hosting.AspNetCore
{
    public class Startup
    {

        private readonly IDependencyResolver dependencyResolver;
        public Startup(IDependencyResolver dependencyResolver)
        {

            this.dependencyResolver = dependencyResolver ?? throw new ArgumentNullException(nameof(dependencyResolver));

        }
        public void ConfigureServices(IServiceCollection services)
        {
            dependencyResolver.ResolveAll<IConfigureHosting>().ToList().ForEach(x => x.ConfigureServices(services));
        }
        public void Configure(IApplicationBuilder app)
        {
            // Contributors run first, so any middleware they add sits ahead of localization and
            // MVC in the request pipeline.
            dependencyResolver.ResolveAll<IConfigureHosting>().ToList().ForEach(x => x.Configure(app));
            app.UseRequestLocalization().UseMvc();
        }
    }
}
