using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.SpatialReference;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway;
using Microsoft.AspNetCore.Builder;
using OmniaServer;
using Xunit;

// Every test binds the stand-in's one port: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OmniaServerGateway.Tests
{
    /// <summary>
    /// A program's factory: the base libraries the start registers, the REST client and the gateway.
    /// Settings: appsettings.json beside the assembly. The status map and the map matcher are given
    /// (no program here builds them).
    /// </summary>
    public class TestFactory : DependencyFactoryBase<TestFactory>
    {
        public static IDependencyFactory Create(IMapMatchingRouter mapMatching = null, Action<IDependencyFactory> register = null)
        {
            var f = new TestFactory();
            f.UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter();
            ((JsonAdapter)f.Resolve<IConfigValueProvider>()).ConfigPath = AppContext.BaseDirectory;
            f.UseSerialization().UseAbstractions().UseAutoMapper().UseMicrosoftRestClient().UseOmniaServerGateway();
            f.RegisterInstance(DispatchProxy.Create<IStatusMap, Unused>());
            f.RegisterInstance(mapMatching ?? DispatchProxy.Create<IMapMatchingRouter, Unused>());
            register?.Invoke(f);
            f.Initialize();
            return f;
        }
    }

    /// <summary>A dependency the path under test never calls.</summary>
    public class Unused : DispatchProxy
    {
        protected override object Invoke(MethodInfo method, object[] args) => throw new InvalidOperationException(method.Name + " not expected");
    }

    /// <summary>The main server's stand-in (stubs/OmniaServer) on the port the settings name.</summary>
    public sealed class StandIn : IDisposable
    {
        private readonly WebApplication app;
        private readonly ConcurrentQueue<Call> calls;

        public StandIn(params CannedResponse[] responses)
        {
            app = Server.Create(5396, responses, out calls);
            app.StartAsync().GetAwaiter().GetResult();
        }

        public Call[] Calls(string path) => calls.Where(c => c.Path == path).ToArray();

        public void Dispose()
        {
            app.StopAsync().GetAwaiter().GetResult();
            ((IDisposable)app).Dispose();
        }
    }
}
