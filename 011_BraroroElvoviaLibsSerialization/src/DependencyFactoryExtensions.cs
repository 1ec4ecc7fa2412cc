/*
 * Registers the serializers as singletons. The IFileHelper registration uses OnlyIfDontExist, and
 * XmlTextSerializer and BinarySerializer both take an IFileHelper in their constructors. The
 * method returns the factory so calls can be chained.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.IO;

namespace Braroro.Elvovia.Libs.Serialization
{
    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseSerialization(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IFileHelper, FileHelper>(new RegisterOptions { OnlyIfDontExist = true });

            dependencyFactory.RegisterTypeAsSingleton<IXmlSerializer, XmlTextSerializer>();
            dependencyFactory.RegisterTypeAsSingleton<IBinarySerializer, BinarySerializer>();

            return dependencyFactory;
        }
    }
}
