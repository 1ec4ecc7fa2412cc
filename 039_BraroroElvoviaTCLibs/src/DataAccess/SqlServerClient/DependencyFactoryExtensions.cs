/*
 * Adds an extension that registers DatabaseLink as the ISqlServerLink implementation on a
 * dependency factory and returns that same factory so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient
{
    public static class DependencyFactoryExtensions
    {        
        public static IDependencyFactory UseSqlServerClient(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterType<ISqlServerLink, DatabaseLink>();            
            return dependencyFactory;
        }
    }
}
