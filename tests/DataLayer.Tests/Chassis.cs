using System;
using System.Collections.Generic;
using System.Reflection;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.Neo;
using Braroro.Elvovia.TC.Libs.DataLayer.Rest;
using Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager;
using Braroro.Elvovia.TC.Libs.DataLayer.Translator;
using Braroro.Elvovia.TC.Libs.DataLayer.UserInterface;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Libs.SpatialReference.NetTopologySuite;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Geography = Braroro.Elvovia.TC.Libs.Geography.NetTopologySuite;

namespace DataLayer.Tests
{
    /// <summary>
    /// A program's factory: the base libraries the start registers (009 MicroserviceBase), then the
    /// data part of the chassis's UseMicroserviceDefaults in its order (the Omnia and Mistic layers
    /// left out: they are other parts), and the REST client a program using "REST" adds.
    /// Settings: appsettings.json beside the assembly.
    /// </summary>
    public class TestFactory : DependencyFactoryBase<TestFactory>
    {
        // AutoMapper's static configuration allows one joined factory per process: the merge
        // rules' providers are registered in it too.
        private static readonly Lazy<IDependencyFactory> joined = new Lazy<IDependencyFactory>(() => Create(MergeRulesTests.RegisterProviders));

        public static IDependencyFactory Joined => joined.Value;

        private static IDependencyFactory Create(Action<IDependencyFactory> register)
        {
            var f = new TestFactory();
            f.UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter();
            ((JsonAdapter)f.Resolve<IConfigValueProvider>()).ConfigPath = AppContext.BaseDirectory;
            f.UseSerialization().UseAbstractions().UseAutoMapper();

            f.UseDataAccess();
            f.AddInitializeAction(() =>
            {
                f.UseDataLayerNeo();
                f.UseDataLayerStrategyManager();
            });
            f.UseSqlServerClient().UseSqLiteClient().UsePostgreSqlClient()
                .UseMemoryStorage().UseStackExchange().UseStatusMap()
                .UseDataLayer().UseDataLayerRest().UseDataLayerUserInterface().UseDataLayerTranslations()
                .UseNetTopologySuiteGeoInfo();
            // UseDataLayer's initialize action sets the data models' serializer (030's interface).
            Geography.DependencyFactoryExtensions.UseNetTopologySuiteGeoInfo(f);
            f.UseMicrosoftRestClient();

            register(f);
            f.Initialize();
            return f;
        }
    }

    /// <summary>A provider of any contract T whose members answer through the given handlers.</summary>
    public class Fake<T> : DispatchProxy where T : class
    {
        private Dictionary<string, Func<object[], object>> handlers;

        public static T Of(Dictionary<string, Func<object[], object>> handlers)
        {
            var proxy = Create<T, Fake<T>>();
            ((Fake<T>)(object)proxy).handlers = handlers;
            return proxy;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (handlers.TryGetValue(method.Name, out var handler))
            {
                return handler(args);
            }
            return method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
        }
    }
}
