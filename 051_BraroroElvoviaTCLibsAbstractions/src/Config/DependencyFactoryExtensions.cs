using System.Reflection;
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Config
{
    public static class DependencyFactoryExtensions
    {
        /// <summary>
        /// Registers <typeparamref name="TMappedTo"/> as the singleton config read from the section
        /// its <see cref="ConfigSectionAttribute"/> names; a section that no settings file holds
        /// resolves to null.
        /// </summary>
        public static void RegisterConfig<TRegistered, TMappedTo>(this IDependencyFactory dependencyFactory)
            where TRegistered : class
            where TMappedTo : class, TRegistered
        {
            var section = typeof(TMappedTo).GetCustomAttribute<ConfigSectionAttribute>()?.Section ?? typeof(TMappedTo).Name;
            dependencyFactory.RegisterTypeAsSingleton<TRegistered, TMappedTo>(() =>
                dependencyFactory.Resolve<IConfigValueProvider>().GetSection(typeof(TMappedTo), section));
        }
    }
}
