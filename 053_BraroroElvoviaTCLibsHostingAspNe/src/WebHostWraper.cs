/*
 * Wraps an ASP.NET Core Kestrel host as the library's IWebHost. Start builds the host on the Unity
 * container behind the dependency factory and picks plain HTTP or HTTPS from the settings. It sets
 * up MVC with controllers found by RegisterControllerFeatureProvider and created from the
 * container. It then hands the rest of the setup to Startup and starts listening. Disposing
 * releases the built host.
 */
using System;
using System.Net;
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Hosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.Hosting.AspNetCore.Config;

namespace Braroro.Elvovia.TC.Libs.Hosting.AspNetCore
{
    public class WebHostWraper : Braroro.Elvovia.TC.Libs.Abstractions.Hosting.IWebHost, IDisposable
    {
        private readonly ICrypter security ;
        private readonly IWebHostConfig config;
        private readonly IDependencyFactory dependencyFactory;

        public WebHostWraper(ICrypter security, IDependencyFactory dependencyFactory, IWebHostConfig config)
        {
            this.security = security?? throw new ArgumentNullException(nameof(security));
            this.dependencyFactory = dependencyFactory ?? throw new ArgumentNullException(nameof(dependencyFactory));
            // Without settings the host falls back to WebHostConfig defaults: HTTP on port 8080.
            this.config = config ?? new WebHostConfig();
        }
        private Microsoft.AspNetCore.Hosting.IWebHost host;
        public void Start()
        {
            host = new WebHostBuilder()
                 .UseUnityServiceProvider(dependencyFactory)
                 .UseKestrel()
                 .ConfigureKestrel((context, options) =>
                 {
                     // Every branch listens on all network interfaces at the configured port.
                     if(config.UseHttps == false)
                     {
                         options.Listen(IPAddress.Any, config.Port);
                         return;
                     }

                     // A blank or whitespace-only password means the certificate file is loaded
                     // without one. Otherwise the stored password goes through security.Decrypt
                     // before it is used.
                     if (string.IsNullOrWhiteSpace(config.HttpsCertificatePassword))
                     {
                         options.Listen(IPAddress.Any, config.Port, listenOptions =>
                         {
                            listenOptions.UseHttps(config.HttpsCertificatePath);
                         });   
                         return;
                     }

                     options.Listen(IPAddress.Any, config.Port, listenOptions =>
                     {
                         listenOptions.UseHttps(config.HttpsCertificatePath, security.Decrypt(config.HttpsCertificatePassword));
                     });

                 })
                 .ConfigureServices(c =>
                 {
                     // Endpoint routing is turned off because Startup builds the pipeline with
                     // UseMvc, which requires it off. AddControllersAsServices makes controllers
                     // resolve from the container like other services.
                     c.AddMvc(x => { x.EnableEndpointRouting = false; })
                             .AddXmlSerializerFormatters()
                             .ConfigureApplicationPartManager(apm => apm.FeatureProviders.Add(new RegisterControllerFeatureProvider(dependencyFactory)))
                             .AddControllersAsServices();
                 })
                 .UseStartup<Startup>()
                 .Build();
            host.Start();
            // The config's ToString supplies only the port number here.
            Logger.Info($"Host Start port: {config}");
        }

        protected virtual void Dispose(bool disposing)
        {
            // The null check covers disposal before Start has built a host.
            host?.Dispose();
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }
        ~WebHostWraper()
        {
            // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
            Dispose(disposing: false);
        }
    }
}
