/*
 * One mapping configuration: RegisterMappings yields type pairs, the two dictionaries hold known
 * types, and GetMapping resolves a Type from a Type or a name.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Mapping
{
    public interface IMapperConfig
    {
        IEnumerable<ITypeMapping> RegisterMappings();

        Dictionary<string, Type> MappedTypes { get; }

        Dictionary<Type, Type> OneToOneMappings { get; }

        Type GetMapping(Type type);

        Type GetMapping(string type);
    }
}
