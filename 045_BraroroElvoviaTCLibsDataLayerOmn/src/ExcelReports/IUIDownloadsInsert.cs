/*
 * Declared as a query of UIDownloadsDTO; the row to work on is passed through the Dto property.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.ExcelReports
{
    public interface IUIDownloadsInsert
        : IQuery<UIDownloadsDTO>
    {
        UIDownloadsDTO Dto { get; set; }
    }
}
