/*
 * Forwards a paged query over an origin table to every IStoredProcedurePaginatedProvider and
 * merges their DataTables with the Union extension.
 */
using System;
using System.Data;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DiagnosticGateway
{
    internal class StoredProcedurePaginatedAgent : IStoredProcedurePaginatedAgent
    {        

        private readonly IDataProviderManager providerManager;

        public StoredProcedurePaginatedAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }

        /// <summary>
        /// The agent does no paging itself: start row, page size, filter, sort field and direction
        /// all go straight to each provider, and ToArray makes each one run before the merge.
        /// </summary>
        public DataTable Select(int startRow, int rowsInPage, string filter, string sortField, string direction, DataTable origin)
        {
            var result =  this.providerManager.GetProviders<IStoredProcedurePaginatedProvider>().Select(p => p.Select(startRow, rowsInPage, filter, sortField, direction, origin)).ToArray();
            return result?.Union();
        }

    }
}
