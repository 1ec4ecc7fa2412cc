/*
 * Exposes a list of Sample items through a getter only.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public interface ISampleList
    {
        List<Sample> Samples { get; }
    }
}
