/*
 * Lists service requests whose status is not CLOSED, together with the GUID of the asset each one
 * refers to. Each request's ObjectID is left-joined against six asset tables. Each join applies
 * only when the request's ObjectTypeID belongs to the ObjectTypes entry whose [Table] matches that
 * table's name. The six GUIDs are then concatenated into one AssetGuid string.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Collections;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    /// <summary>
    /// One result row: the request's IncidentId and the asset GUID as text. The GUID is an empty
    /// string when no asset join matched.
    /// </summary>
    public class EamsGisAssetIncidentIdDto
    {
        public int IncidentId { get; set; }

        public string AssetGuid { get; set; }
    }


    public class EamsGisAssetIncidentIdSelect
        : QueryBase<EamsGisAssetIncidentIdDto>, IEamsGisAssetIncidentIdSelect
    {
        public EamsGisAssetIncidentIdSelect(ISqlServerLink link, IMapperResolver mapper)
         : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }
       
        /// <summary>
        /// Explicit implementation that returns the base generic Execute result as the non-generic
        /// IEnumerable the interface declares.
        /// </summary>
        IEnumerable IEamsGisAssetIncidentIdSelect.Execute()
        {
            return Execute();
        }

        protected override string GetExecuteQuery()
        {
            // Each GUID is converted to text and wrapped in ISNULL, so unmatched joins add empty
            // strings. When only the Cameras join matches, for example, the result is '' + '' +
            // CAM.GUID + '' + '' + '', which is just the camera GUID. Each ObjectTypes subquery is
            // compared with =, so it must return at most one row, or SQL Server raises an error.
            return $@"
                SELECT
	                DSR.IncidentId,
	                (
		                ISNULL(CONVERT(VARCHAR(MAX), CON.GUID), '') +
		                ISNULL(CONVERT(VARCHAR(MAX), DU.GUID), '') +
		                ISNULL(CONVERT(VARCHAR(MAX), CAM.GUID), '') +
		                ISNULL(CONVERT(VARCHAR(MAX), VBU.GUID), '') +
		                ISNULL(CONVERT(VARCHAR(MAX), ENV.GUID), '') +
		                ISNULL(CONVERT(VARCHAR(MAX), VMS.GUID), '')
	                ) AS AssetGuid
                FROM D_ServiceRequests DSR
                LEFT JOIN
                Controllers CON ON DSR.ObjectID = CON.ControllerID AND DSR.ObjectTypeID = (SELECT ObjectTypeID FROM ObjectTypes WHERE [Table] like ('%Controllers%'))
                LEFT JOIN
                DetectionUnits DU ON DSR.ObjectID = DU.DetectionUnitID AND DSR.ObjectTypeID = (SELECT ObjectTypeID FROM ObjectTypes WHERE [Table] like ('%DetectionUnits%'))
                LEFT JOIN
                Cameras CAM ON DSR.ObjectID = CAM.CameraID AND DSR.ObjectTypeID = (SELECT ObjectTypeID FROM ObjectTypes WHERE [Table] like ('%Cameras%'))
                LEFT JOIN
                VbidUnits VBU ON DSR.ObjectID = VBU.VbidUnitID AND DSR.ObjectTypeID = (SELECT ObjectTypeID FROM ObjectTypes WHERE [Table] like ('%VbidUnits%'))
                LEFT JOIN
                EnvironmentSensors ENV ON DSR.ObjectID = ENV.EnvironmentSensorID AND DSR.ObjectTypeID = (SELECT ObjectTypeID FROM ObjectTypes WHERE [Table] like ('%EnvironmentSensor%'))
                LEFT JOIN
                VariableMessageSigns VMS ON DSR.ObjectID = VMS.VariableMessageSignID AND DSR.ObjectTypeID = (SELECT ObjectTypeID FROM ObjectTypes WHERE [Table] like ('%VariableMessageSigns%'))
                WHERE StatusID != 'CLOSED'
            ";
        }
    }
}
