/*
 * Configuration bound from the DatabaseUse section, holding a list of names.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    [ConfigSection("DatabaseUse")]
    public class DatabaseUseConfig : IDatabaseUseConfig
    {
        public List<string> Use { get; set; }
    }
}
