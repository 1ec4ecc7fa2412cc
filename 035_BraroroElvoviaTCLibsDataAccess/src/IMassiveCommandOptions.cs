/*
 * Extends timer options with a MaxRows limit for massive commands.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public interface IMassiveCommandOptions : ITimerOptions
    {
        int MaxRows { get; }
    }
}
