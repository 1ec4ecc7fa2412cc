/*
 * Reads, updates and creates download records. Select and Update use the injected query and update
 * commands, mapping between UIDownloads models and DTOs. Insert resolves an IUIDownloadsInsert
 * from the dependency resolver on each call, gives it the mapped DTO, and returns the ID the
 * database assigned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;
using System.Runtime.CompilerServices;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    public class UIDownloadsProvider : IUIDownloadsProvider
    {
        private readonly IMapperResolver mapper;
        private readonly IQuery<UIDownloadsDTO> queryCommand;
        private readonly IUpdateCommand<UIDownloadsDTO> updateCommand;
        private readonly IDependencyResolver dependency;

        public UIDownloadsProvider(IMapperResolver mapper, IQuery<UIDownloadsDTO> queryCommand, IUpdateCommand<UIDownloadsDTO> updateCommand, IDependencyResolver dependency)
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
            this.queryCommand = queryCommand ?? throw new ArgumentNullException(nameof(queryCommand));
            this.updateCommand = updateCommand ?? throw new ArgumentNullException(nameof(updateCommand));
            this.dependency = dependency ?? throw new ArgumentNullException(nameof(dependency));
        }
        /// <summary>
        /// Returns the rows with that DownloadID, or an empty list when the ID is unknown. The cast
        /// needs IQuery&lt;UIDownloadsDTO&gt; to be bound to UIDownloadsSelect.
        /// </summary>
        public IEnumerable<DataModels.ExcelReports.UIDownloads> Select(int downloadID)
        {
            return mapper.Map< List<DataModels.ExcelReports.UIDownloads>>(queryCommand.Execute(q => ((UIDownloadsSelect)q).DownloadID = downloadID));

        }

        public bool Update(DataModels.ExcelReports.UIDownloads uiDownload)
        {
            return updateCommand.Execute(this.mapper.Map<UIDownloadsDTO>(uiDownload));
        }

        /// <summary>
        /// The command is resolved per call and its Dto is set before Execute, because its SQL is
        /// built from Dto.
        /// </summary>
        public int Insert(DataModels.ExcelReports.UIDownloads uiDownload)
        {
            var insertCmd = dependency.Resolve<IUIDownloadsInsert>();
            insertCmd.Dto = mapper.Map<UIDownloadsDTO>(uiDownload);
            // First throws if the batch returned no row. Otherwise only DownloadID is read from
            // the result, since it is the only column the batch selects.
            var result = insertCmd.Execute().First<UIDownloadsDTO>();
            return result.DownloadID;
        }



    }
}
