/*
 * Registers the Newtonsoft-based JSON serializer and the file helper it needs as singletons,
 * returning the same factory so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;

namespace Braroro.Elvovia.TC.Libs.Json.Newtonsoft
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseJsonNewtonsoft(this IDependencyFactory dependencyFactory)
        {
            // JsonSerializer's constructor throws without an IFileHelper, so one is registered
            // here, with OnlyIfDontExist set, unlike the serializer below.
            dependencyFactory.RegisterTypeAsSingleton<IFileHelper, FileHelper>(new RegisterOptions()
            {
                OnlyIfDontExist = true
            });

            dependencyFactory.RegisterTypeAsSingleton<IJsonSerializer, JsonSerializer>();

            return dependencyFactory;
        }
    }
}
