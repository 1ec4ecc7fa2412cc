using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    #region internal class CamerasSelect

    /// <summary>
    /// Reprezentuje <see cref="IQuery"/> objekt zodpovedny za ziskanie udajov o kamerach z databazy Omnia.
    /// </summary>
    internal class CamerasSelect : QueryBase, ICamerasSelect
    {

        /// <summary>
        /// Inicializuje novu instanciu triedy <see cref="CamerasSelect"/>.
        /// </summary>
        /// <param name="link">Databazovy objekt zodpovedny za konekciu na databazu a jej pouzivanie.</param>
        public CamerasSelect(ISqlServerLink link) : base(link)
        {
            // Every query built by this class runs against this database.
            link.Database = "Omnia";
        }

        /// <summary>
        /// Id kamery.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Zaciatok casoveho rozsahu v informaciach o zivotnom cykle dat.
        /// </summary>
        public DateTime? From { get; set; }

        /// <summary>
        /// Koniec casoveho rozsahu v informaciach o zivotnom cykle dat.
        /// </summary>
        public DateTime? To { get; set; }

        /// <summary>
        /// Id pouzivatela aplikacie.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// Id oblasti, ktorej kamero(ry) je(s)u pod vystupou.
        /// </summary>
        public int AreaId { get; set; }

        /// <summary>
        /// Informacie o tom, kto pozaduje data.
        /// </summary>
        public string Caller { get; set; }

        /// <summary>
        /// Reprezentuje klasifikaciu ziadosti.
        /// </summary>
        public string SeverityColors { get; set; }

        ///  <summary>
        ///  Reprezentuje externe mapovanie.
        ///  </summary>
        public string AssetMapping { get; set; }

        /// <summary>
        ///   <para>Vrati vykonavany dopyt.</para>
        /// </summary>
        /// <returns>
        ///   <para> Vykonavany Dopyt.</para>
        /// </returns>
        protected override string GetExecuteQuery()
        {
            Functions.AddDateRangeParameters(link, From, To);
            // Both range fragments join with AND and no alias, so they are appended to WHERE
            // clauses that already hold a condition.
            string dateRangeAlarm = Functions.GetDateRangeControls(From, To)
                .Replace("{l-operator}", " AND ")
                .Replace("{alias}", "")
                .Replace("{field}", "Alarm");
            string dateRangeStatus = Functions.GetDateRangeControls(From, To)
                .Replace("{l-operator}", " AND ")
                .Replace("{alias}", "")
                .Replace("{field}", "Status");
            string camStatus = string.Empty;
            string snapshot = string.Empty;
            string updateTime = string.Empty;
            // With no end time the snapshot comes from the current status table, and only when it
            // was updated less than or equal to 10 minutes ago and not later than now; a row
            // updated in the current minute gives 0 and is kept. With an end time set, the
            // snapshot is read from the historical parameter row instead.
            if (!To.HasValue)
            {
                camStatus = @"
                    LEFT JOIN D_CameraCurrentStatus as DCCS ON 
                        P.CameraId = DCCS.CameraId AND DCCS.Snapshot IS NOT NULL AND
                        DATEDIFF(minute,DCCS.LastUpdateTime, GETDATE()) <= 10 AND
                        DATEDIFF(minute,DCCS.LastUpdateTime, GETDATE()) >= 0
                    ";
                snapshot = "DCCS.Snapshot as Snapshot";
            }
            else
            {
                camStatus = @"LEFT JOIN D_CameraStatusParameters as DCSP ON S.CameraStatusInstanceID = DCSP.CameraStatusInstanceID AND CameraStatusParameterID=1";
                snapshot = "DCSP.ParameterValue as Snapshot";
            }
            // Only the map popup gets the status time and snapshot; other callers get NULL
            // columns, so the result always has the same set of columns.
            updateTime = (Caller != "MapPopup" ? "NULL" : "S.StatusTime") + " as Time";
            string serviceRequestQueryColumns = Functions.GetServiceRequestQueryColumns(AssetMapping);
            // SeverityColors je pre novu fcionalitu
            return (!string.IsNullOrEmpty(AssetMapping) ? AssetMapping + " " : string.Empty) + @" 

            " + SeverityColors + @"

            SELECT
                P.CameraID,  	             
	            P.ExternalCode as Code,
	            P.Description,
                P.Ptz,
                P.PanelWidth,
                P.PanelHeight,
				P.AreaID,
	            T.Name as Model,
				isnull(S.CameraStatusID ,0) as CameraStatusID,
	            SL.Description as Status,
	            " + updateTime + @",
	            WGS84Longitude,
	            WGS84Latitude,
                MapLabelX,
                MapLabelY,
                MapLabelVisibility,
                MapLabelColor,
                SSC.Name AS SubSystem,
                SSC.Name AS SubSystemType,
	            isnull(L.ActiveAlarms,0) as ActiveAlarms,
				U.Url AS Url,
                SEV.Severity" + (Caller != "MapPopup" ? ", NULL AS Snapshot" : "," + snapshot) + serviceRequestQueryColumns +
            @"
            from Cameras P
            LEFT join UI_Cameras H on
            H.CameraID = P.CameraID
            inner join CameraTypes T on
            T.CameraTypeID = P.CameraTypeID 
            left join D_CameraStatus S on S.CameraID = P.CameraID and 
            S.StatusTime = (SELECT TOP 1 StatusTime FROM D_CameraStatus WHERE CameraID = H.CameraID " + dateRangeStatus + @" ORDER BY StatusTime DESC)
            " + (Caller != "MapPopup" ? "" : camStatus) + @"
            left join CameraStatusList SL on SL.CameraStatusID = S.CameraStatusID
            left join (
				    select CameraID, sum(ActiveAlarms) as ActiveAlarms from (
				    select CameraID, isnull(count(1),0) as ActiveAlarms from D_CameraAlarms DCA where " + Functions.GetEndDateAlarmFilter(To).Replace("{alias}", "DCA") + " " + dateRangeAlarm + @" group by CameraID
				    union 
				    select C.CameraID, isnull(count(1),0) as ActiveAlarms from D_VbidUnitAlarms AV
				    inner join VbidUnits V on AV.VbidUnitID = V.VbidUnitID
				    inner join Cameras C on C.CameraID = V.CameraID
				    where " + Functions.GetEndDateAlarmFilter(To).Replace("{alias}", "AV") + " " + dateRangeAlarm + @" group by C.CameraID
				) C
				group by CameraID
            ) L on L.CameraID = P.CameraID 
			left join (
				select v.CameraID, vbp.Url AS Url from VbidUnits v
					left join VbidUnitBaseParameters vbp on v.VbidUnitID = vbp.VbidUnitID
			) U
			on P.CameraID = U.CameraID
            LEFT JOIN SubSystems SSC ON SSC.SubSystemId = P.SubSystemId
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = P.CameraID  " +
            (!string.IsNullOrEmpty(AssetMapping) ? " LEFT JOIN #AssetData AD ON P.CameraID = AD.CameraID " : string.Empty) +
            @"
            where P.Visible = 1 and P.Deleted = 0
			" + (Caller != "MapPopup" ? " AND P.CameraID in (select DeviceID from GetDevicesForUserFilteredByArea('CAM', " + UserId.ToString().Trim() + ", " + AreaId.ToString().Trim() + ",1)) " : " AND P.CameraID = " + Id.ToString().Trim()) +
            @"
            order by P.ExternalCode, P.Description

			";
        }
    }

    #endregion

}
