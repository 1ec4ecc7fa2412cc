/*
 * Each implementation is one source that DiversionAgent queries; its SetActive result is combined
 * with the others, so one false makes the whole call false.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Diversion
{
    using System.Collections.Generic;
    using Braroro.Elvovia.TC.Libs.DataModels;
    using Braroro.Elvovia.TC.Libs.DataModels.Diversion;

    /// <summary>
    /// Provides an interface for reading and activating diversions.
    /// </summary>
    public interface IDiversionProvider
    {
        IEnumerable<DataModels.Diversion.Diversion> SelectActive();
        IEnumerable<DataModels.Diversion.DiversionPathArc> SelectAll();

        bool SetActive(DataModels.Diversion.Diversion dto);
    }
}
