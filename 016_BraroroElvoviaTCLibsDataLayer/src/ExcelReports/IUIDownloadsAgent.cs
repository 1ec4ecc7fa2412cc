/*
 * UI download records: select by download id, update with a success flag, and insert returning an
 * integer.
 */
using Braroro.Elvovia.TC.Libs.DataModels.ExcelReports;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.ExcelReports
{
    public interface IUIDownloadsAgent
    {
        IEnumerable<UIDownloads> Select(int downloadID);

        bool Update(UIDownloads uiDownload);

        int Insert(UIDownloads uiDownload);
    }
}
