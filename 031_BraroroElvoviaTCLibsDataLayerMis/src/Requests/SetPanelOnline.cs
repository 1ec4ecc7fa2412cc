/*
 * Marks a panel's diagnostic row in D_VMS_DIAGNOSTIC with a fixed status and description, and
 * stamps validFrom with the database server's GETDATE(). The panel is found by its GUID through
 * S_VMS_PANELS, using the same lookup-then-update batch as SetPanelOffline.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Requests
{
        public class SetPanelOnline : CommandBase<SetPanelOnlineCmd>
        {
        public SetPanelOnline(ISqlServerLink link)
          : base(link)
        {
            this.link.Database = "Mistic";
        }
       
        protected override string GetExecuteQuery(SetPanelOnlineCmd dto)
        {   
            string panelGuid = dto.PanelGuid;
            link.CommandType = CommandType.Text;

            // These fixed values are concatenated into the SQL text instead of being passed as
            // parameters, so @panelGuid is the only value that varies between calls.
            int status = 999;
            var description = "UNKNOWN";

            var queryString = @"
            DECLARE @panelId integer
            SET @panelId = (SELECT panelId FROM S_VMS_PANELS WHERE GUID = @panelGuid)

            UPDATE D_VMS_DIAGNOSTIC 
            SET status=" + status.ToString().Trim() + @", 
                description='" + description + @"',
                validFrom=GETDATE()
            WHERE panelId = @panelId
            ";
            // A null GUID is sent as an empty string. An unmatched GUID leaves @panelId NULL, so
            // no row is updated.
            link.AddParameter("@panelGuid", panelGuid ?? string.Empty);
            return queryString;
        }
    }
    public class SetPanelOnlineCmd
    {
        public string PanelGuid { get; set; }

    }
}
