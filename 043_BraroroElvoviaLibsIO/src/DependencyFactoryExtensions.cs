/*
 * Adds this library's services to a dependency factory, mapping IFileHelper to a singleton
 * FileHelper and IFileSystemWatcher to FileSystemWatcherWrapper, then returns the factory for
 * chaining.
 */
namespace Braroro.Elvovia.Libs.IO
{
    using DependencyInjection;

    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseIO(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IFileHelper, FileHelper>();
            dependencyFactory.RegisterType<IFileSystemWatcher, FileSystemWatcherWrapper>();
            return dependencyFactory;
        }        
    }
}
