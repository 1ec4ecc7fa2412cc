/*
 * Converts RegisterContainerOptions into parts of a Unity registration; both helpers accept null
 * options.
 */
using System;
using Unity.Injection;
using Unity.Lifetime;

namespace Braroro.Elvovia.Libs.DependencyInjection.Unity
{
    internal static class Extensions
    {
        public static InjectionConstructor[] GetInjectionConstructor(this RegisterContainerOptions options)
        {
            // Without Arguments, the empty array adds no constructor choice, which leaves Unity to
            // select one.
            if (options?.Arguments == null)
            {
                return Array.Empty<InjectionConstructor>();
            }

            return new[] { new InjectionConstructor(options.Arguments) };
        }
        
        public static ContainerControlledLifetimeManager GetLifetimeManager(this RegisterContainerOptions options)
        {
            // Only Singleton == true gives a container-controlled manager; otherwise the null
            // return leaves Unity's default lifetime.
            if (options?.Singleton != true)
            {
                return null;
            }

            return new ContainerControlledLifetimeManager();
        }

    }
}
