using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Logging.Serilog;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.Libs.MicroserviceBase
{
    /// <summary>
    /// The start every program goes through: it gives the factory its container and the base
    /// libraries, lets the caller register around Initialize, then runs the services registered
    /// with RegisterService until Ctrl+C or SIGTERM, and stops and disposes them.
    /// </summary>
    public static class ServiceProgram
    {
        public static Task Main(IDependencyFactory dependencyFactory)
        {
            return Main(dependencyFactory, null, null);
        }

        public static async Task Main(IDependencyFactory dependencyFactory, Action<IDependencyFactory> beforeInitializeRegistrations, Action<IDependencyFactory> afterInitializeRegistrations)
        {
            // Config comes first, since later registrations may resolve it.
            dependencyFactory.UseDependencyInjectionUnity()
                .UseIO()
                .UseJsonNewtonsoft()
                .UseJsonConfigAdapter()
                .UseSerilog()
                .UseSerialization()
                .UseAbstractions()
                .UseAutoMapper();

            beforeInitializeRegistrations?.Invoke(dependencyFactory);
            dependencyFactory.Initialize();
            afterInitializeRegistrations?.Invoke(dependencyFactory);

            using var stopping = new CancellationTokenSource();
            Action<PosixSignalContext> stop = context =>
            {
                // The process is kept alive until the services are stopped and disposed.
                context.Cancel = true;
                stopping.Cancel();
            };
            using var sigInt = PosixSignalRegistration.Create(PosixSignal.SIGINT, stop);
            using var sigTerm = PosixSignalRegistration.Create(PosixSignal.SIGTERM, stop);

            var services = dependencyFactory.ResolveAll<IHostedService>();
            foreach (var service in services)
            {
                Logger.Info("Starting " + service.GetType().FullName);
                await service.StartAsync(stopping.Token);
            }

            try
            {
                await Task.Delay(Timeout.Infinite, stopping.Token);
            }
            catch (OperationCanceledException)
            {
            }

            foreach (var service in services.Reverse())
            {
                Logger.Info("Stopping " + service.GetType().FullName);
                await service.StopAsync(CancellationToken.None);
                (service as IDisposable)?.Dispose();
            }
        }
    }
}
