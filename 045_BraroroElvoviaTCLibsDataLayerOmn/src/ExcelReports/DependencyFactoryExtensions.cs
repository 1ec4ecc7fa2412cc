/*
 * Wires the Excel report data layer into a dependency factory. The mapping configuration and the
 * four providers are registered as singletons. Each SQL query and command class is registered as a
 * plain type behind the IQuery, IUpdateCommand or IUIDownloadsInsert interface that a provider
 * asks for.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerExcelReports(this IDependencyFactory dependencyFactory)
        {
            // The mapping configuration is registered under its full type name as its key.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, ExcelReportsMappings>(typeof(ExcelReportsMappings).FullName);
            // Each provider is registered under the name "Omnia", the same database name that the
            // query and command classes set on their link.
            dependencyFactory.RegisterTypeAsSingleton<IReportRequestProvider, ReportRequestProvider>("Omnia");
            dependencyFactory.RegisterTypeAsSingleton<IReportRequestParameterValueProvider, ReportRequestParameterValueProvider>("Omnia");
            dependencyFactory.RegisterTypeAsSingleton<IReportColumnProvider, ReportColumnProvider>("Omnia");
            dependencyFactory.RegisterTypeAsSingleton<IUIDownloadsProvider, UIDownloadsProvider>("Omnia");
            

            // Three providers cast the resolved IQuery to the concrete class bound here so they
            // can set its filter: the ReportColumn, ReportRequestParameterValue and UIDownloads
            // providers. Binding another type breaks those casts.
            dependencyFactory.RegisterType<IQuery<ReportRequestDTO>, ReportRequestSelect>();
            dependencyFactory.RegisterType<IUpdateCommand<ReportRequestDTO>, ReportRequestUpdate>();
            dependencyFactory.RegisterType<IQuery<ReportRequestParameterValueDTO>, ReportRequestParameterValueSelect>();
            dependencyFactory.RegisterType<IQuery<ReportColumnDTO>, ReportColumnSelect>();

            dependencyFactory.RegisterType<IQuery<UIDownloadsDTO>, UIDownloadsSelect>();
            dependencyFactory.RegisterType<IUpdateCommand<UIDownloadsDTO>, UIDownloadsUpdate>();
            // UIDownloadsProvider does not take this command in its constructor. It resolves it on
            // each Insert instead.
            dependencyFactory.RegisterType<IUIDownloadsInsert, UIDownloadsInsert>();
            

            // The factory is returned so that further registrations can be chained.
            return dependencyFactory;
        }
    }
}
