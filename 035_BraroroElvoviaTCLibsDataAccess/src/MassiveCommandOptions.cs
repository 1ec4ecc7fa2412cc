/*
 * Timer options plus MaxRows, the buffer size that forces a bulk flush.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public class MassiveCommandOptions : TimerOptions, IMassiveCommandOptions
    {
        public int MaxRows { get; set; }
    }
}
