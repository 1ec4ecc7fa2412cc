/*
 * Exposes the entity Type that an implementer is tied to.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public interface IMemoryEntityStarter
    {
        Type Entity { get; }
    }
}
