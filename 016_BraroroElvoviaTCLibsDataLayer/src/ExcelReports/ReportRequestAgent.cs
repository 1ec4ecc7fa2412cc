/*
 * Fronts report-request storage by asking every registered provider of the matching kind, through
 * the provider manager, and merging their answers. Each select concatenates the results of all
 * providers in the order the manager yields them and copies them into a list, so providers run
 * once per call and not again when the caller enumerates. A null provider manager is rejected at
 * construction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
    /// <summary>
    /// Implementation of TC Libs IReportRequestAgent based on DataProviders
    /// </summary>
    public class ReportRequestAgent : IReportRequestAgent
    {
        private readonly IDataProviderManager providerManager;

        public ReportRequestAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? 
                throw new ArgumentNullException(nameof(providerManager));
        }

        public IEnumerable<ReportRequests> SelectNewRequests()
        {
            return providerManager.GetProviders<IReportRequestProvider>().SelectMany(p => p.Select()).ToList();
        }

        public IEnumerable<ReportRequestParameterValue> SelectRequestParameterValues(int reportRequestID)
        {
            return providerManager.GetProviders<IReportRequestParameterValueProvider>().SelectMany(p => p.Select(reportRequestID)).ToList();
        }

        public IEnumerable<DataRow> GetDataFromAutomaticQuery(ReportRequests report)
        {
            return providerManager.GetProviders<ISqlQueryExportProvider>().SelectMany(p => p.Select(report)).ToList();
        }

        public IEnumerable<ReportColumn> GetReportColumns(int reportID)
        {
            return providerManager.GetProviders<IReportColumnProvider>().SelectMany(p => p.Select(reportID)).ToList();
        }

        public bool Update(ReportRequests report)
        {
            // Min over booleans yields false if any provider returns false and true only if all
            // return true. Every provider is still called, and Min throws
            // InvalidOperationException when no providers are registered.
            return providerManager.GetProviders<IReportRequestProvider>().Min(p => p.Update(report));
        }
    }
}
