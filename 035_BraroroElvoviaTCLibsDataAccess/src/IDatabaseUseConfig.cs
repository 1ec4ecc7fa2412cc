/*
 * Exposes a settable list of strings named Use.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    public interface IDatabaseUseConfig
    {
        List<String> Use { get; set; }
    }
}
