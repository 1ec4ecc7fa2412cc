/*
 * Registers DatabaseLink as the ISqLiteLink implementation on the given dependency factory.
 */
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseSqLiteClient(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterType<ISqLiteLink, DatabaseLink>();

            // Returning the same factory lets callers chain further registrations.
            return dependencyFactory;
        }
    }
}
