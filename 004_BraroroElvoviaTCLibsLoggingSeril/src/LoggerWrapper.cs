/*
 * Adapts the application's logging abstraction to Serilog's static global logger. Initialize must
 * run first, replacing Log.Logger with one built from the passed configuration; Log and IsEnabled
 * then translate each level through a fixed table and forward to that logger.
 */
using Microsoft.Extensions.Configuration;
 using Serilog;
 using System;
 using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
 using System.Collections.Generic;
 
 namespace Braroro.Elvovia.TC.Libs.Logging.Serilog
 {
     public class LoggerWrapper : IInnerLogger
     {
         /// <summary>
         /// Maps levels one-to-one, e.g. Warn becomes Warning and Trace becomes Verbose; a level
         /// missing here makes the indexer throw KeyNotFoundException.
         /// </summary>
         private readonly
             Dictionary<Braroro.Elvovia.TC.Libs.Abstractions.Logging.LogLevel, global::Serilog.Events.LogEventLevel> Levels =
                 new Dictionary<Elvovia.TC.Libs.Abstractions.Logging.LogLevel, global::Serilog.Events.LogEventLevel>
                 {
                     {LogLevel.Fatal, global::Serilog.Events.LogEventLevel.Fatal},
                     {LogLevel.Error, global::Serilog.Events.LogEventLevel.Error},
                     {LogLevel.Warn, global::Serilog.Events.LogEventLevel.Warning},
                     {LogLevel.Info, global::Serilog.Events.LogEventLevel.Information},
                     {LogLevel.Debug, global::Serilog.Events.LogEventLevel.Debug},
                     {LogLevel.Trace, global::Serilog.Events.LogEventLevel.Verbose}
                 };
 
         public void Initialize(params object[] parameters)
         {
             // Only parameters[0] is read, cast with as; an empty array throws
             // IndexOutOfRangeException.
             global::Serilog.Log.Logger = new LoggerConfiguration()
                 .Enrich.WithThreadId()
                 .Enrich.FromLogContext()
                 .ReadFrom.Configuration(parameters[0] as IConfiguration)
                 .CreateLogger();
         }
 
         public void Log(LogLevel level, string message)
         {
             global::Serilog.Log.Write(Levels[level], message);
         }
 
         public void Log(LogLevel level, string message, Exception ex)
         {
             // Serilog takes the exception before the message, the reverse of this method's order.
             global::Serilog.Log.Write(Levels[level], ex, message);
         }
         
         public bool IsEnabled(LogLevel level)
         {
             // True only when the mapped level passes the configured minimum.
             return global::Serilog.Log.IsEnabled(Levels[level]);
         }
     }
 }
