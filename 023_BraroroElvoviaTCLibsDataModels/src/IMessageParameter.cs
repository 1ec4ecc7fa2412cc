/*
 * Exposes a list of Parameter items through a getter only, so callers can still add to the list
 * but cannot replace it.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public interface IMessageParameter
    {
        List<Parameter> Parameters { get; }
    }
}
