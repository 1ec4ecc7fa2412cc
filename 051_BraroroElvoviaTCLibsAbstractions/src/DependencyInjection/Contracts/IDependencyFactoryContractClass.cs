/*
 * Adds empty SetContainer and Initialize bodies to the container stubs; Initialize returns null,
 * so chaining a call on its result throws NullReferenceException.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Abstractions;

namespace Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Contracts
{
    /// <summary>
    /// Contrats for factory
    /// </summary>
    // ReSharper disable once InconsistentNaming
    internal abstract class IDependencyFactoryContractClass : IDependencyContainerContractClass, IDependencyFactory
    {
        public void SetContainer(IDependencyContainer container)
        { }

        public IDependencyFactory Initialize()
        { return null; }
    }
}
