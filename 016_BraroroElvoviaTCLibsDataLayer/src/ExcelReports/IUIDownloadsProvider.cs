/*
 * Data source counterpart of IUIDownloadsAgent with the same three members and return types.
 */
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
    public interface IUIDownloadsProvider
    {
        IEnumerable<UIDownloads> Select(int downloadID);

        bool Update(UIDownloads uiDownload);

        int Insert(UIDownloads uiDownload);

    }
}
