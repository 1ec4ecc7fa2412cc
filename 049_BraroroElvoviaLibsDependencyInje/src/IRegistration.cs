/*
 * Describes one registration: the registered type, its mapped type and its name.
 */
using System;

namespace Braroro.Elvovia.Libs.DependencyInjection
{
    public interface IRegistration
    {
        Type RegisteredType { get; }
        Type MappedToType { get; }
        string Name { get; }
    }
}
