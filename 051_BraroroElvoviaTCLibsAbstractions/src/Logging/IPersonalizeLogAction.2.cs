/*
 * Exposes a sequence of LogAction values through LogActions.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Logging
{
    public interface IPersonalizeLogAction
    {
        IEnumerable<LogAction> LogActions { get; }
    }
}
