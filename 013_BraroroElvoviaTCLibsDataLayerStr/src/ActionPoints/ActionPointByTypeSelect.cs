/*
 * Builds the SQL that reads enabled strategy action points of one type, optionally limited to a
 * list of action point ids; ActionPointProvider.SelectByType sets both properties before
 * execution.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using System;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.StrategyManager.ActionPoints
{
    public class ActionPointByTypeSelect : QueryBase<ActionPointDto>, IActionPointByTypeSelect
    {
        public ActionPointByTypeSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = Constants.Database;
        }       

        public string Type { get; set; }
        public List<int> ActionPointIds { get; set; }

        private const string queryString =
            @"select *
              from dbo.STM_S_StrategyActionpoint";

        protected override string GetExecuteQuery()
        {            
            // Doubling single quotes keeps a value such as O'X inside the quoted literal as O''X;
            // a null Type concatenates as empty text, giving type = ''.
            var type = Type?.Replace("'", "''");
            // A null list means no id filter; an empty list matches no rows, so callers pass null
            // rather than an empty list to mean all.
            if (ActionPointIds != null)
            {                
                // Ids [3, 5] give actionPointId in (3,5); an empty list writes in (NULL), so the
                // statement stays well formed.
                return queryString + $" WHERE type = '"+ type +"' AND actionPointId in ("+ (ActionPointIds.Count > 0 ? String.Join(",", ActionPointIds) : "NULL") + ") AND enabled = 'True'";
            }
            return queryString + $" WHERE type = '"+ type + "' AND enabled = 'True'";
        }
    }
}
