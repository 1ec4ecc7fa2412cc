/*
 * Extends IQuery<LCSSystemParameter> with one settable input, the ParamName string.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine
{
    public interface IGetSystemParameter : IQuery<LCSSystemParameter>
    {
        string ParamName { get; set; }
    }
}
