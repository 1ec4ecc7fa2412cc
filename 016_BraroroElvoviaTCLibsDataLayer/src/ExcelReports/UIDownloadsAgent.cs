/*
 * Reads, updates and inserts UI download records through every IUIDownloadsProvider.
 */
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
    public class UIDownloadsAgent : IUIDownloadsAgent
    {
        private readonly IDataProviderManager providerManager;

        public UIDownloadsAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }
        /// <summary>
        /// ToList queries every provider immediately and concatenates their rows.
        /// </summary>
        public IEnumerable<UIDownloads> Select(int downloadID) => this.providerManager.GetProviders<IUIDownloadsProvider>().SelectMany(p => p.Select(downloadID)).ToList();
        /// <summary>
        /// The result is true only if every provider's update returns true, and an empty provider
        /// set makes Min throw.
        /// </summary>
        public bool Update(UIDownloads uiDownload) => this.providerManager.GetProviders<IUIDownloadsProvider>().Min(p => p.Update(uiDownload));
        /// <summary>
        /// ToList makes every provider perform the insert, but only the first provider's returned
        /// int is kept, or 0 when there is no provider.
        /// </summary>
        public int Insert(UIDownloads uiDownload) => this.providerManager.GetProviders<IUIDownloadsProvider>().Select(p => p.Insert(uiDownload)).ToList().FirstOrDefault();
    }
}
