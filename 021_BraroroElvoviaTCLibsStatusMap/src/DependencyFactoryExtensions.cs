/*
 * Registers the status map with a dependency factory: its config section, one shared status map,
 * the loaded-command processor and the translator. It returns the factory so calls can be chained.
 */
using Braroro.Elvovia.Libs.ApplicationCommand;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.StatusMap.Command;
using Braroro.Elvovia.TC.Libs.StatusMap.CommandProcessor;
using Braroro.Elvovia.TC.Libs.StatusMap.Config;
using Braroro.Elvovia.TC.Libs.StatusMap.Utils;

namespace Braroro.Elvovia.TC.Libs.StatusMap
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseStatusMap(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterConfig<IStatusMapConfig, StatusMapConfig>();
            dependencyFactory.RegisterTypeAsSingleton<IStatusMap, StatusMapImplementation>();
            dependencyFactory.RegisterTypeAsSingleton<ICommandProcessor<StatusMapLoadedCommand>, StatusMapLoadedCommandProcessor>();
            // Translator is registered without the singleton call. Its only state is the shared
            // IStatusMap passed to its constructor.
            dependencyFactory.RegisterType<Libs.Abstractions.Util.ITranslator, Translator>();
            return dependencyFactory;
        }
    }
}
