using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.DependencyInjection.Abstractions
{
    /// <summary>
    /// Registration service
    /// </summary>
    public interface IRegistration
    {
        /// <summary>
        /// The key to resolve service
        /// </summary>
        Type RegisteredType { get; }

        /// <summary>
        /// The class resolved
        /// </summary>
        Type MappedToType { get; }

        /// <summary>
        /// The name of the registered 
        /// </summary>
        string Name { get; }
    }
}
