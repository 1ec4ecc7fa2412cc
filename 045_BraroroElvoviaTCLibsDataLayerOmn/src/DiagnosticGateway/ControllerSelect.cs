/*
 * Builds the T-SQL text that returns one row for each intersection whose controller is visible and
 * not deleted, and whose controller id and area id are not null. Each row combines the
 * controller's latest status in the date range, its roadside unit's latest status, alarm and
 * work-on-site counts, map label fields and a severity value. GetExecuteQuery reads every property
 * when it runs, so they must be set first; ControllersProvider sets all of them right before
 * calling Execute. When AssetMapping is not empty its text comes first in the batch, followed by
 * the SeverityColors text and then the SELECT. @tableSeverity is joined but not declared in the
 * text built here, and #AssetData is joined only when AssetMapping is set. A ControllerId of -1,
 * which the provider's Execute passes, adds no controller filter, while 12 appends "and
 * C.ControllerID = 12". Rows are ordered by IntersectionID.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    #region internal class ControllerSelect

    /// <summary>
    /// Reprezentuje <see cref="IQuery"/> objekt zodpovedny za ziskanie udajov o riadiacich jednotkach z databazy Omnia.
    /// </summary>
    internal class ControllerSelect : QueryBase, IControllersSelect
    {

        /// <summary>
        /// Inicializuje novu instanciu triedy <see cref="ControllerSelect"/>.
        /// </summary>
        /// <param name="link">Databazovy objekt zodpovedny za konekciu na databazu a jej pouzivanie.</param>
        public ControllerSelect(ISqlServerLink link) : base(link)
        {
            // Points the injected link at the Omnia database during construction, before any query
            // text is built. The base class receives this same link object.
            link.Database = "Omnia";
        }

        /// <summary>
        /// Id riadiacej jednotky.
        /// </summary>
        public int ControllerId { get; set; }

        /// <summary>
        /// Zaciatok casoveho rozsahu v informaciach o zivotnom cykle dat.
        /// </summary>
        public DateTime? From { get; set; }

        /// <summary>
        /// Koniec casoveho rozsahu v informaciach o zivotnom cykle dat.
        /// </summary>
        public DateTime? To { get; set; }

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
            // Hands From and To to the link as command parameters before the text is built. The
            // date-range fragments below are made from the same two values, and either value may
            // be null, because ControllersProvider.Execute passes null for both.
            Functions.AddDateRangeParameters(link, From, To);
            // The shared date-range template has three placeholders. {l-operator} becomes " AND "
            // because the fragment is appended after other WHERE conditions. {alias} becomes "
            // CCA." so the column is qualified with the D_ControllerAlarms alias used where the
            // fragment lands. {field} becomes Alarm. The fragment is appended in the ActiveAlarms
            // and Acknowledge subqueries, but not in the manual-alarm subquery.
            string dateRangeAlarm = Functions.GetDateRangeControls(From, To)
                .Replace("{l-operator}", " AND ")
                .Replace("{alias}", " CCA.")
                .Replace("{field}", "Alarm");
            // {l-operator} is " WHERE " here because this fragment is the only filter in the GROUP
            // BY subquery that takes MAX(StatusTime) for each controller from D_ControllerStatus.
            // That subquery reads a single table, so {alias} is left empty. The status row itself
            // is then found by joining D_ControllerStatus back on that controller and time.
            string dateRangeStatusFirst = Functions.GetDateRangeControls(From, To)
                .Replace("{l-operator}", " WHERE ")
                .Replace("{alias}", "")
                .Replace("{field}", "Status");
            // Built from the same template with the same replacements, but kept as a separate
            // string. It filters the matching MAX(StatusTime) subquery over D_RoadsideUnitStatus,
            // so each roadside unit's status is also the latest one within the range.
            string dateRangeStatusSecond = Functions.GetDateRangeControls(From, To)
                .Replace("{l-operator}", " WHERE ")
                .Replace("{alias}", "")
                .Replace("{field}", "Status");
            // Whatever this returns is spliced in right after the Severity column and before ",
            // S.ControllerStatusInstanceID", so any non-empty text must begin with its own comma.
            // In the text below, the ActiveAlarms and Acknowledge counts use both the end-date
            // filter and the date range. ActiveManualAlarms uses only the end-date filter plus
            // ControllerErrorTypeID 0. ActiveWorkOnSite counts rows whose StartTime to EndTime
            // span contains the server's current time, whatever From and To are. LastWorkOnSiteID
            // is the highest id among all WorkOnSite rows for the controller.
            string serviceRequestQueryColumns = Functions.GetServiceRequestQueryColumns(AssetMapping);
            // SeverityColors je pre novu fcionalitu
            return (!string.IsNullOrEmpty(AssetMapping) ? AssetMapping + " " : string.Empty) + @" 

            " + SeverityColors + @"

            SELECT 
				I.IntersectionID,
				I.AreaID,
				C.ControllerID,
				CONVERT(NVARCHAR(MAX), C.GUID) AS GUID,
				CT.Name as ControllerType,
				C.ExternalCode as ControllerExternalCode,
				C.Description as ControllerDescription, 
				I.Description as IntersectionDescription,
				S.StatusID as ControllerStatusID,
				S.StatusDescription as ControllerStatus,
				S.OpModeID as ControllerOperationModeID,
				S.OpModeDescription as ControllerOperationMode,
				S.PlanID as ControllerPlanID,
				S.PlanProgressID as ControllerPlanProgressID,
				S.PlanName as ControllerPlan,
				S.SourceID as ControllerSourceID,
				S.SourceDescription as ControllerSourceDescription,
				S.CustomModeID as ControllerCustomModeID,
				S.CustomModeDescription as ControllerCustomModeDescription,
				C.RoadsideUnitID,
				RT.Name as RoadsideUnitType,
				A.ExternalCode as RoadsideUnitExternalCode,
				R.Description as RoadsideUnitDescription,
				R.StatusID as RoadsideUnitStatusID,
				R.StatusDescription as RoadsideUnitStatus,
				R.RoadsideUnitPlanID as RoadsideUnitPlanID,
				R.RoadsideUnitPlanProgressID as RoadsideUnitPlanProgressID,
				R.RoadsideUnitPlanName as RoadsideUnitPlan,
				UI.WGS84Longitude as Longitude,
				UI.WGS84Latitude as Latitude,
                MapLabelX,
                MapLabelY,
                MapLabelVisibility,
                MapLabelColor,
				CB.Contractor,
				CB.Responsible,
				IT.Name AS IntersectionTypeName,
				ISNULL(CX.ActiveAlarms,0) as ActiveAlarms,
				ISNULL(CD.ActiveWorkOnSite,0) as ActiveWorkOnSite,
	            ISNULL(CF.LastWorkOnSiteID,0) as LastWorkOnSiteID,
				ISNULL(CACK.ActiveAlarmsWithAcknowledge,0) as Acknowledge,
				ISNULL(CMAN.ActiveManualAlarms,0) as ActiveManualAlarms,
                ISNULL(CB.Url, '') AS ControllerUrl,
				ISNULL(CCS.StrategyCondition, 0) as StrategyCondition,
                SEV.Severity AS Severity" + serviceRequestQueryColumns + @",
				S.ControllerStatusInstanceID
			FROM intersections I

			INNER JOIN Controllers C on I.ControllerID = C.ControllerID AND C.Visible = 1 AND C.Deleted = 0
			LEFT JOIN D_ControllerCurrentStatus CCS ON CCS.ControllerID = C.ControllerID
			LEFT JOIN ControllerBaseParameters CB ON CB.ControllerID = C.ControllerID
			LEFT JOIN IntersectionParameters IP ON IP.IntersectionID = I.IntersectionID
			LEFT JOIN IntersectionTypes IT ON IT.IntersectionTypeID = IP.IntersectionTypeID 
			LEFT JOIN (SELECT     CONT.ControllerID, CONT.Description, CS.StatusTime, ISNULL(CS.ControllerStatusID, 0) AS StatusID, ISNULL(CSL.Description, 'No Info') 
                      AS StatusDescription, ISNULL(CS.ControllerOpModeID, 0) AS OpModeID, OM.Description AS OpModeDescription, CS.CustomModeID, 
                      CML.Description AS CustomModeDescription, CS.PlanID, ISNULL(CS.PlanID, 0) AS PlanProgressID, ISNULL(CP.Name, '') AS PlanName, 
                      CS.ControllerStatusSourceID AS SourceID, CSSL.Description AS SourceDescription, ISNULL(CA.AllarmNumber, 0) AS ActiveAllarms, CS.ControllerStatusInstanceID
						FROM         dbo.Controllers AS CONT LEFT OUTER JOIN
                          (SELECT     ControllerID, MAX(StatusTime) AS lastStatusTime
                            FROM          dbo.D_ControllerStatus
							" + dateRangeStatusFirst + @"
                            GROUP BY ControllerID) AS V ON CONT.ControllerID = V.ControllerID LEFT OUTER JOIN
                      dbo.D_ControllerStatus AS CS ON V.ControllerID = CS.ControllerID AND V.lastStatusTime = CS.StatusTime LEFT OUTER JOIN
                      dbo.ControllerStatusList AS CSL ON CS.ControllerStatusID = CSL.ControllerStatusID LEFT OUTER JOIN
                      dbo.ControllerOpModeList AS OM ON CS.ControllerOpModeID = OM.ControllerOpModeID LEFT OUTER JOIN
                      dbo.ControllerCustomModeList AS CML ON CS.CustomModeID = CML.CustomModeID LEFT OUTER JOIN
                      dbo.ControllerStatusSourceList AS CSSL ON CSSL.ControllerStatusSourceID = CS.ControllerStatusSourceID LEFT OUTER JOIN
                          (SELECT     ControllerID, COUNT(*) AS AllarmNumber
                            FROM          dbo.D_ControllerAlarms DAL
                            WHERE      " + Functions.GetEndDateAlarmFilter(To).Replace("{alias}", "DAL") + @"
                            GROUP BY ControllerID) AS CA ON CA.ControllerID = CS.ControllerID LEFT OUTER JOIN
                      dbo.PL_ControllerPlans AS CP ON CP.ProgressID = CS.PlanID AND CP.ControllerID = CONT.ControllerID) S on C.ControllerID = S.ControllerID
			left join ControllerTypes CT on  C.ControllerTypeID = CT.ControllerTypeID

			left join RoadsideUnits A on A.RoadsideUnitID = C.RoadsideUnitID
			left join (SELECT     RU.RoadsideUnitID, RUT.Name AS Description, RS.StatusTime, ISNULL(RS.RoadsideUnitStatusID, - 1) AS StatusID, ISNULL(SL.Description, 'No Info') 
                      AS StatusDescription, RS.RestartID, RT.Description AS RestartDescription, RS.RestartTime, RS.RoadsideUnitPlanID, ISNULL(CP.ProgressID, 0) 
                      AS RoadsideUnitPlanProgressID, ISNULL(CP.Name, '') AS RoadsideUnitPlanName, RS.Flags
						FROM         dbo.RoadsideUnits AS RU LEFT OUTER JOIN
                          (SELECT     RoadsideUnitID, MAX(StatusTime) AS lastStatusTime
                            FROM          dbo.D_RoadsideUnitStatus
							" + dateRangeStatusSecond + @"
                            GROUP BY RoadsideUnitID) AS V ON RU.RoadsideUnitID = V.RoadsideUnitID LEFT OUTER JOIN
                      dbo.D_RoadsideUnitStatus AS RS ON V.RoadsideUnitID = RS.RoadsideUnitID AND V.lastStatusTime = RS.StatusTime LEFT OUTER JOIN
                      dbo.RoadsideUnitStatusList AS SL ON SL.RoadsideUnitStatusID = RS.RoadsideUnitStatusID LEFT OUTER JOIN
                      dbo.RoadsideUnitRestartTypes AS RT ON RT.RoadsideUnitTypeID = RS.RoadsideUnitTypeID AND RT.RestartID = RS.RestartID INNER JOIN
                      dbo.RoadsideUnitTypes AS RUT ON RU.RoadsideUnitTypeID = RUT.RoadsideUnitTypeID LEFT OUTER JOIN
                      dbo.PL_RoadsideUnitPlans AS CP ON CP.ProgressID = RS.RoadsideUnitPlanID AND CP.RoadsideUnitID = RU.RoadsideUnitID
                    )				 R on R.RoadsideUnitID = C.RoadsideUnitID 
			left join RoadsideUnitTypes RT on  A.RoadsideUnitTypeID = RT.RoadsideUnitTypeID

			left join UI_Intersections UI on I.IntersectionID = UI.IntersectionID
			
			left join (
				select ControllerID, count(1) as ActiveAlarms from (
					select ControllerID from D_ControllerAlarms CCA
					inner join ControllerErrors CCE
					on CCE.ControllerErrorID = CCA.ControllerErrorID
					where " + Functions.GetEndDateAlarmFilter(To).Replace("{alias}", "CCA") + @" and CCA.Blocked = 0 and Visible = 1  " + dateRangeAlarm + @"
				) CA 
				group by ControllerID
			) CX on CX.ControllerID = C.ControllerID

			left join (
				select ControllerID, count(1) as ActiveAlarmsWithAcknowledge from (
					select ControllerID from D_ControllerAlarms CCA
					inner join ControllerErrors CCE
					on CCE.ControllerErrorID = CCA.ControllerErrorID
					where " + Functions.GetEndDateAlarmFilter(To).Replace("{alias}", "CCA") + @" and CCA.Blocked = 0 and Visible = 1 and Acknowledged = 1  " + dateRangeAlarm + @"
				) CA 
				group by ControllerID
			) CACK on CACK.ControllerID = C.ControllerID
			
            left join (
				select ControllerID, count(1) as ActiveManualAlarms from (
					select ControllerID from D_ControllerAlarms CCA
						inner join ControllerErrors CCE
						on CCE.ControllerErrorID = CCA.ControllerErrorID
						left join ControllerErrorTypes CCET
						on CCET.ControllerErrorTypeID = CCE.ControllerErrorTypeID
						where " + Functions.GetEndDateAlarmFilter(To).Replace("{alias}", "CCA") + @" and CCA.Blocked = 0 and Visible = 1 and CCET.ControllerErrorTypeID = 0 
				) CAMAN 
				group by ControllerID
			) CMAN on CMAN.ControllerID = C.ControllerID

			left join (
				select ControllerID, count(1) as ActiveWorkOnSite from (
					select ControllerID from WorkOnSite
                    where [StartTime] <= GetDate() and GetDate() <= [EndTime] 
				) CC
				group by ControllerID

			) CD on CD.ControllerID = C.ControllerID

            left join (
		        select max(WorkOnSiteID) as LastWorkOnSiteID,ControllerID from (
			        select WorkOnSiteID,ControllerID from WorkOnSite
                    --where [StartTime] <= GetDate() and GetDate() <= [EndTime] 
		        ) CG
		        group by ControllerID

	        ) CF on CF.ControllerID = C.ControllerID
            
            LEFT JOIN 
                @tableSeverity
            SEV on SEV.ObjectID = C.ControllerID  
          
            " + (!string.IsNullOrEmpty(AssetMapping) ? " LEFT JOIN #AssetData AD ON C.ControllerID = AD.ControllerID " : string.Empty) + @"
			where C.ControllerID is not null and I.AreaID is not null " + (ControllerId > -1 ? " and C.ControllerID = " + ControllerId.ToString() : "") + @"
			order by I.IntersectionID ASC

			";
        }
    }

    #endregion

}
