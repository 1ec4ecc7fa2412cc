/*
 * Query contract for LCSSystemParameter values, with the parameter name set through ParamName.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataLayer.LCSEngine;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.LCSEngine
{
    public interface IGetSystemParameter : IQuery<LCSSystemParameter>
    {
        string ParamName { get; set; }
    }
}
