/*
 * Caller-facing diversion operations with the same shape as IDiversionProvider; DiversionAgent
 * merges the providers' answers for each one.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Diversion
{
    using Braroro.Elvovia.TC.Libs.DataModels;
    using System.Collections.Generic;

    public interface IDiversionAgent
    {
        IEnumerable<DataModels.Diversion.Diversion> SelectActive();

        IEnumerable<DataModels.Diversion.DiversionPathArc> SelectAll();

        bool SetActive(DataModels.Diversion.Diversion dto);
    }
}
