/*
 * Hook for modules to add services and pipeline steps at web host startup; Startup calls every
 * registered implementation.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.Hosting.AspNetCore
{
    public interface IConfigureHosting
    {
        void ConfigureServices(IServiceCollection services);

        void Configure(IApplicationBuilder app);
    }
}
