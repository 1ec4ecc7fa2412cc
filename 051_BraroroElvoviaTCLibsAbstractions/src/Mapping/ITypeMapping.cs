/*
 * Pairs a source Type with a destination Type for mapping.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Mapping
{
    public interface ITypeMapping
    {
        Type DestinationType { get; }

        Type SourceType { get; }
    }
}
