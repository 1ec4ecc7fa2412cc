using System;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Storage.Tests
{
    /// <summary>
    /// A program's factory with the base libraries the start registers (009 MicroserviceBase) and the
    /// storage as the chassis registers it: UseMemoryStorage, UseStackExchange, UseStatusMap.
    /// Settings: appsettings.json beside the assembly (redis on localhost, db 9).
    /// </summary>
    public class StorageFactory : DependencyFactoryBase<StorageFactory>
    {
        public static StorageFactory Create()
        {
            var factory = new StorageFactory();
            factory.UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter();
            ((JsonAdapter)factory.Resolve<IConfigValueProvider>()).ConfigPath = AppContext.BaseDirectory;
            factory.UseSerialization().UseAbstractions();

            factory.UseMemoryStorage().UseStackExchange().UseStatusMap();
            factory.Initialize();
            return factory;
        }
    }
}
