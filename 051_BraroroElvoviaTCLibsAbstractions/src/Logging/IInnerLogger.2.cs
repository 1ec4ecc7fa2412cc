/*
 * Logging back-end contract: Initialize takes arbitrary parameters, Log writes a message at a
 * level with an optional exception, and IsEnabled checks a level.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Logging
{
    public interface IInnerLogger
    {
        void Initialize(params object[] parameters);

        void Log(LogLevel level, string message);

        void Log(LogLevel level, string message, Exception ex);

        bool IsEnabled(LogLevel level);
    }
}
