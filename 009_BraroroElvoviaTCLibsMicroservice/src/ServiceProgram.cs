using Braroro.Elvovia.Libs.DependencyInjection;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.MicroserviceChassis
{
    public static class ServiceProgram
    {
        /// <summary>
        /// The args are ignored. Callers get the same start-up as the single-argument overload.
        /// </summary>
        public static async Task Main(IDependencyFactory dependencyFactory, string[] args)
        {
            await Main(dependencyFactory);
        }

        public static async Task Main(IDependencyFactory dependencyFactory)
        {
            // The defaults are passed as the before-initialize action, so they are registered
            // before the libraries' initialize methods run. There is no after-initialize action.
            await Braroro.Elvovia.Libs.MicroserviceBase.ServiceProgram.Main(dependencyFactory,
                d =>
                {
                    d.UseMicroserviceDefaults();
                },
                null);
        }

        /// <summary>
        /// This startup method is similar to the simple <see cref="Main(IDependencyFactory, string[])"/> startup method,
        /// but it additionally call the action <paramref name="beforeInitializeRegistrations"/> before the initialize methods,
        /// so you can create registrations of the <paramref name="dependencyFactory"/> before the initialize methods of all
        /// microservice libraries are called and the <paramref name="afterInitializeRegistrations"/> action after calling
        /// all the initialize methods.
        /// </summary>
        public static async Task Main(IDependencyFactory dependencyFactory, System.Action<IDependencyFactory> beforeInitializeRegistrations, System.Action<IDependencyFactory> afterInitializeRegistrations)
        {
            // No defaults are added here. The caller must call UseMicroserviceDefaults in
            // beforeInitializeRegistrations if it needs them.
            await Braroro.Elvovia.Libs.MicroserviceBase.ServiceProgram.Main(dependencyFactory, beforeInitializeRegistrations, afterInitializeRegistrations);
        }
    }
}
