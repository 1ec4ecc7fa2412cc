/*
 * Tests how settings files become config sections and how a factory's initialization is ordered,
 * using the TestFactory from this document. For the config tests, Factory writes each given file
 * into a fresh temporary directory, wires dependency injection, IO, Newtonsoft JSON and the JSON
 * config adapter, and then points the adapter's ConfigPath at that directory. The initialization
 * test uses a bare TestFactory and records each run into a shared list.
 */
using System.Collections.Generic;
using System.IO;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Xunit;

namespace Start.Tests
{
    public interface ISampleConfig { string Name { get; } }

    [ConfigSection("Outer.Sample")]
    public class SampleConfig : ISampleConfig
    {
        public string Name { get; set; }
        public int Port { get; set; }
    }

    public interface IAbsentConfig { }

    [ConfigSection("Absent")]
    public class AbsentConfig : IAbsentConfig { }

    public class StartRulesTests
    {
        /// <summary> A factory with the settings the start registers, read from the given files. </summary>
        private static TestFactory Factory(Dictionary<string, string> files)
        {
            // CreateTempSubdirectory gives each call its own directory, so files written by one
            // test never appear among another test's settings.
            var dir = Directory.CreateTempSubdirectory().FullName;
            foreach (var file in files)
            {
                File.WriteAllText(Path.Combine(dir, file.Key), file.Value);
            }

            var factory = new TestFactory();
            factory.UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter();
            ((JsonAdapter)factory.Resolve<IConfigValueProvider>()).ConfigPath = dir;
            return factory;
        }

        [Fact]
        public void Section_IsTakenWholeFromTheLastSettingsFileHoldingIt()
        {
            var config = Factory(new Dictionary<string, string>
            {
                ["globalsettings.json"] = "{ \"Outer\": { \"Sample\": { \"Name\": \"global\", \"Port\": 1 } }, \"Only\": { \"Name\": \"global\" } }",
                ["appsettings.json"] = "{ \"Outer\": { \"Sample\": { \"Name\": \"app\", \"Port\": 2 } } }",
                ["usersettings.json"] = "{ \"Outer\": { \"Sample\": { \"Name\": \"user\" } } }",
            }).Resolve<IConfigValueProvider>();

            var sample = (SampleConfig)config.GetSection(typeof(SampleConfig), "Outer.Sample");
            Assert.Equal("user", sample.Name);
            // Port is 0 and not 2, so the user file's section replaces the app file's section as a
            // whole instead of merging with it key by key; the missing Port keeps the int default.
            Assert.Equal(0, sample.Port);
            // "Only" appears in the global file alone, so a section held by one early file is
            // still found.
            Assert.Equal("global", ((SampleConfig)config.GetSection(typeof(SampleConfig), "Only")).Name);
            Assert.Equal("user", config.GetKey("Outer.Sample", "Name"));
        }

        [Fact]
        public void RegisterConfig_ReadsItsSection_OrNullWhenNoFileHoldsIt()
        {
            var factory = Factory(new Dictionary<string, string>
            {
                ["appsettings.json"] = "{ \"Outer\": { \"Sample\": { \"Name\": \"app\" } } }",
            });
            factory.RegisterConfig<ISampleConfig, SampleConfig>();
            factory.RegisterConfig<IAbsentConfig, AbsentConfig>();

            Assert.Equal("app", factory.Resolve<ISampleConfig>().Name);
            // Two resolves return the same instance, so the registered config is held once and not
            // re-read on each Resolve.
            Assert.Same(factory.Resolve<ISampleConfig>(), factory.Resolve<ISampleConfig>());
            // No file holds "Absent", so the registration resolves to null rather than to an empty
            // AbsentConfig.
            Assert.Null(factory.Resolve<IAbsentConfig>());
        }

        [Fact]
        public void Initialize_RunsOnInitializeThenActionsByOrder()
        {
            var runs = new List<string>();
            var factory = new TestFactory();
            factory.AddInitializeAction(() => runs.Add("a"));
            factory.AddInitializeAction(() => runs.Add("last"), int.MaxValue);
            factory.AddInitializeAction(() => runs.Add("b"));
            factory.AddInitializeAction(() => runs.Add("first"), -1);
            // A program registers in OnInitialize, and what it adds there runs in the same pass.
            factory.OnInitializing = f =>
            {
                runs.Add("registrations");
                f.AddInitializeAction(() => runs.Add("c"));
            };

            factory.Initialize();

            // OnInitialize runs before every action. The order values then sort them: -1 first,
            // int.MaxValue last, and unordered actions between them in the order they were added,
            // including "c", which is added during OnInitialize.
            Assert.Equal(new[] { "registrations", "first", "a", "b", "c", "last" }, runs);
        }
    }
}
