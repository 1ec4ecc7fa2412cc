/*
 * Lists each non-deleted controller's GUID with the progress IDs of its non-deleted signal groups,
 * using inline SQL text against the Omnia database. Unlike the stored-procedure classes, it sets
 * no command type. The aliases ControllerGuid and ProgressId name the result columns handed to the
 * mapper.
 */
using System.Linq;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.SignalGroupFeedbackExporter;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.SignalGroupFeedbackExporter
{
    public class ControllerSignalGroupsSelect : QueryBase<ControllerSignalGroup>
    {
        public ControllerSignalGroupsSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

        protected override string GetExecuteQuery()
        {
            return @"
            select c.guid as ControllerGuid, sg.progressid as ProgressId 
            from Controllers c
            left join signalgroups sg on sg.controllerid = c.controllerid
            where c.deleted = 0 and sg.deleted = 0";
        }
    }
}
