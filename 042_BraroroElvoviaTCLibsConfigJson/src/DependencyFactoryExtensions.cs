using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Config.Json;

namespace Braroro.Elvovia.TC.Libs.Config.Json
{
    /// <summary> Extension methods for <see cref="IDependencyFactory"/>. </summary>
    public static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Uses the json adapter in the TC system.
        /// </summary>
        /// <param name="dependencyFactory">The dependency factory.</param>
        /// <returns>The updated dependency factory</returns>
        public static IDependencyFactory UseJsonConfigAdapter(this IDependencyFactory dependencyFactory)
        {
            // The file helper is registered only when none exists yet, so a host can supply its
            // own before calling this.
            dependencyFactory.RegisterTypeAsSingleton<Elvovia.Libs.IO.IFileHelper, Elvovia.Libs.IO.FileHelper>(new RegisterOptions() { OnlyIfDontExist = true });
            // Registered as a singleton, so the merged configuration is read once and shared by
            // every consumer.
            dependencyFactory.RegisterTypeAsSingleton<IConfigValueProvider, JsonAdapter>();

            return dependencyFactory;
        }
    }    
}
