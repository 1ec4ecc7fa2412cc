/*
 * Registers the translation mapping profile, the translation provider and the select query with a
 * dependency factory. It returns the same factory so further registrations can be chained.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Translator
{
    using Braroro.Elvovia.Libs.DependencyInjection;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataLayer.Translations;
    using Braroro.Elvovia.TC.Libs.DataAccess;

    public static class DependencyFactoryExtensions
    {
        public static IDependencyFactory UseDataLayerTranslations(this IDependencyFactory dependencyFactory)
        {
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, TranslatorMappings>("TranslatorMappings");
            // The provider is registered under the database name, so it is resolved by that name.
            dependencyFactory.RegisterTypeAsSingleton<ITranslatorProvider, TranslatorProvider>(Constants.Database);
            // TranslatorProvider resolves every IQuery<TranslationDto> registration, so this query
            // is one of the row sources it merges.
            dependencyFactory.RegisterType<IQuery<TranslationDto>, TranslationSelect>(nameof(TranslationSelect));
            return dependencyFactory;
        }
    }
}
