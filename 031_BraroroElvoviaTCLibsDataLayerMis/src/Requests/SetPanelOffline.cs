/*
 * Schedules a panel as down by writing a date into D_VMS_DIAGNOSTIC.downByUserSchedule for the
 * panel whose GUID is given. GetExecuteQuery adjusts the requested start date and adds both
 * parameters to the link. It then returns a text batch that looks up the panel id and updates that
 * panel's diagnostic row.
 */
using System;
using System.Data;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Requests
{
    public class SetPanelOffline : CommandBase<SetPanelOfflineCmd>
    {
        public SetPanelOffline(ISqlServerLink link)
          : base(link)
        {
            this.link.Database = "Mistic";
        }
        /// <summary>
        /// This overload does not set Database, so the link keeps whatever database it already had.
        /// </summary>
        public SetPanelOffline(IDatabaseLink link)
         : base(link)
        {
        }
        protected override string GetExecuteQuery(SetPanelOfflineCmd dto)
        {
            DateTime validFrom = dto.DateFrom;
            string panelGuid = dto.PanelGuid;
            link.CommandType = CommandType.Text;
            // A start earlier than Clock.Now, compared after conversion to universal time, is
            // replaced by Clock.Now. For example, a DateFrom one hour in the past is scheduled at
            // Clock.Now.
            if (validFrom.ToUniversalTime() < Clock.Now) validFrom = Clock.Now;
            // If no panel has the GUID, @panelId is NULL and the UPDATE matches no rows. If
            // several panels match, SQL Server raises an error on the scalar subquery.
            var queryString = @"
            DECLARE @panelId integer
            SET @panelId = (SELECT panelId FROM S_VMS_PANELS WHERE GUID = @panelGuid)

            UPDATE D_VMS_DIAGNOSTIC 
            SET downByUserSchedule=@downByUserSchedule
            WHERE panelId = @panelId            
            ";
            link.AddParameter("@panelGuid", panelGuid ?? string.Empty);
            // The adjusted date is sent as local time.
            link.AddParameter("@downByUserSchedule", validFrom.ToLocalTime(), SqlDbType.DateTime);
            return queryString;
        }
    }
    public class SetPanelOfflineCmd
    {
        public string PanelGuid { get; set; }
        public DateTime DateFrom { get; set; }
        
    }
}
