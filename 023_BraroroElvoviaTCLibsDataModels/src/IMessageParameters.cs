/*
 * Generic counterpart where the list holds one IParameter type and can be replaced.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public interface IMessageParameters<T> where T : IParameter
    {
        List<T> Parameters { get; set; }
    }
}
