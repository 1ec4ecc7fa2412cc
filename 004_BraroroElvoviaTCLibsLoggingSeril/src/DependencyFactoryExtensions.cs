using Microsoft.Extensions.Configuration;
 using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
 using Braroro.Elvovia.Libs.DependencyInjection;
 using System.IO;
 
 namespace Braroro.Elvovia.TC.Libs.Logging.Serilog
 {
     /// <summary>
     /// Registers the Serilog-backed logger and wires it into the shared logging front end at
     /// startup.
     /// </summary>
     public static class DependencyFactoryExtensions
     {
         public static IDependencyFactory UseSerilog(this IDependencyFactory dependencyFactory)
         {
             dependencyFactory.RegisterTypeAsSingleton<IInnerLogger, LoggerWrapper>();
             IInnerLogger logger = dependencyFactory.Resolve<IInnerLogger>();
             // Read beside the program, where the JSON config adapter reads its files too.
             // Later JSON files override earlier ones, so application settings win over global
             // ones. A missing appsettings.json makes Build throw.
             IConfigurationRoot configuration = new ConfigurationBuilder()
                 .SetBasePath(Elvovia.TC.Libs.Abstractions.Application.Path)
                 .AddJsonFile("globalsettings.json", optional: true, reloadOnChange: true)
                 .AddJsonFile("appsettings.json", optional: false, reloadOnChange: true)
                 .Build();
             logger.Initialize(configuration);
 
             // Runs after Initialize so the front end only receives a configured logger.
             Elvovia.TC.Libs.Abstractions.Logging.Logger.Initialize(logger);
             
             return dependencyFactory;
         }
     }
 }
