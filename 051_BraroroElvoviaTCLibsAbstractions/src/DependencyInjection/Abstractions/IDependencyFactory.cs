namespace Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Abstractions
{
    /// <summary>
    /// Provider the dependency container, should implement specofic singleton style factory to encapsulate the container and prevents create instance
    /// </summary>
    public interface IDependencyFactory : IDependencyContainer, IDependencyResolver
    {
        /// <summary>
        /// Initialize service where registration certain types of service and resolve the dependency
        /// </summary>
        IDependencyFactory Initialize();

        /// <summary>
        /// Set container where registration the types and resolve the dependency
        /// </summary>
        void SetContainer(IDependencyContainer container);
    }
}
