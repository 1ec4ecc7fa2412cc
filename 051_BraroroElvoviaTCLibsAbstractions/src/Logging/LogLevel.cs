/*
 * Orders log severities from Trace (0) up to Fatal (5).
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Logging
{
    public enum LogLevel
    {
        Trace = 0,

        Debug = 1,

        Info = 2,

        Warn = 3,

        Error = 4,

        Fatal = 5
    }
}
