/*
 * Data source counterpart of IDynamicContentAgent; SelectSourceVms returns IEnumerable here rather
 * than the agent's IReadOnlyList.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DynamicContent
{
    public interface IDynamicContentProvider
    {
        IEnumerable<SDynamicContent> SelectSourceVms();

        bool Insert(long id, string dynamicValue, DateTime lastMeasurement);
    }
}
