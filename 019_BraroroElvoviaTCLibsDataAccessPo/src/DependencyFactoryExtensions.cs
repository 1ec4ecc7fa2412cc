/*
 * Adds a chainable extension that registers DatabaseLink as the implementation of IPostgreSqlLink
 * and returns the same factory instance.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL;

namespace Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UsePostgreSqlClient(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterType<IPostgreSqlLink, DatabaseLink>();
            return dependencyFactory;
        }
    }
}
