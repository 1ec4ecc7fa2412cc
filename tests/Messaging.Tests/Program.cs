/*
 * Builds a messaging container from a single settings file and, run as a console program, sends
 * one TestCommand through its CommandBroker, reporting the outcome as the exit code.
 * TestFactory.Create registers the same pieces for every caller, so a test process that collects
 * commands with RecordingProcessor and this program that sends them are set up alike. Only the
 * settings file and any extra registrations differ between callers.
 */
using System;
using System.Collections.Concurrent;
using Braroro.Elvovia.Libs.ApplicationCommand;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.ApplicationCommand;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Messaging;
using Braroro.Elvovia.TC.Libs.PubSub;

namespace Messaging.Tests
{
    public sealed class TestFactory : DependencyFactoryBase<TestFactory>
    {
        /// <summary>
        /// Registers what the service program and UseMicroserviceDefaults register for messaging,
        /// with settings read from the given file.
        /// </summary>
        public static IDependencyFactory Create(string settingsFile, Action<IDependencyFactory> registrations = null)
        {
            var factory = new TestFactory().UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter().UseSerialization().UseAbstractions();
            ((JsonAdapter)factory.Resolve<IConfigValueProvider>()).ConfigFiles = new[] { settingsFile };
            factory.UsePubSub().UseMessageBroker();
            // Extra registrations, such as UseApplicationCommand in Main, are added here, before
            // Initialize.
            registrations?.Invoke(factory);
            return factory.Initialize();
        }
    }

    [Serializable]
    public class TestCommand : CommandBase
    {
    }

    public class RecordingProcessor : ICommandProcessor<TestCommand>
    {
        /// <summary>
        /// A BlockingCollection lets the test block until a command arrives from the other process.
        /// </summary>
        public BlockingCollection<TestCommand> Received { get; } = new BlockingCollection<TestCommand>();

        public void Process(TestCommand command) => Received.Add(command);
    }

    public static class Program
    {
        /// <summary>
        /// The other process of the command test: sends one command through its own CommandBroker.
        /// </summary>
        public static int Main(string[] args)
        {
            using (var broker = TestFactory.Create("rabbitmq.json", f => f.UseApplicationCommand()).Resolve<ICommandBroker>())
            {
                // The exit code is 0 when Send returns true and 1 otherwise. The using block
                // disposes the broker before Main returns.
                return broker.Send(new TestCommand()) ? 0 : 1;
            }
        }
    }
}
