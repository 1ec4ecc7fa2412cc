/*
 * Switches a dependency factory to a new Unity-backed container and returns the same factory so
 * calls can chain.
 */
namespace Braroro.Elvovia.Libs.DependencyInjection.Unity
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDependencyInjectionUnity(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.SetContainer(new DependencyContainerWrapper());
            return dependencyFactory;
        }
    }
}
