/*
 * Reads source VMS dynamic content and inserts a dynamic value with its last measurement time
 * under a long id.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.DynamicContent
{
    public interface IDynamicContentAgent
    {
       IReadOnlyList<SDynamicContent> SelectSourceVms();

        bool Insert(long id, string dynamicValue, DateTime lastMeasurement);
    }
}
