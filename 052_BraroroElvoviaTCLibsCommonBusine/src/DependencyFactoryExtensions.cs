using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.Common.BusinessLogic
{
    public static class DependencyFactoryExtensions
    {
        /// <summary> Uses the common business logic. </summary>
        /// <param name="dependencyFactory">    The dependency factory. </param>
        /// <returns>   An IDependencyFactory. </returns>
        public static IDependencyFactory UseCommonBusinessLogic(this IDependencyFactory dependencyFactory)
        {
            // Registers Translator as the ITranslator implementation; resolving it requires an
            // IStatusMap registration elsewhere.
            dependencyFactory.RegisterType<ITranslator, Translator>();
            
            // Returns the same factory so registrations can be chained.
            return dependencyFactory;
        }
    }
}
