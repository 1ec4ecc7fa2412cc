/*
 * Declares twelve diagnostic status commands, an insert and an update for each of six device
 * kinds. Each class is only a constructor: it forwards the link, mapper, timer factory and options
 * to MassiveCommandBase with three strings, then sets the link's database to Omnia. The first
 * string is a dbo.DiagnosticStatus_ name unique to the device kind and operation. The second,
 * dbo.DiagnosticStatus, and the third, @Values, are the same in all twelve. All behaviour built on
 * these values sits in MassiveCommandBase.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Archive;
using Braroro.Elvovia.TC.Libs.DataLayer.Diagnostic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Diagnostic
{
    /// <summary>
    /// Insert command for licence plate detector statuses. It differs from its update pair only in
    /// the first string and the interface it implements.
    /// </summary>
    public class LicencePlateDetectorInsert : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticInsertCommand<DiagnosticStatusDto>
    {
        public LicencePlateDetectorInsert(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertLicencePlateDetectors", "dbo.DiagnosticStatus", "@Values")
        {
            // The base constructor runs before this line, so anything it does with the link
            // happens before the database is set to Omnia. The same order holds in every class
            // here.
            this.link.Database = "Omnia";
        }

    }

    /// <summary>
    /// Update command for licence plate detector statuses. It is reached through
    /// IDiagnosticUpdateCommand rather than the insert interface.
    /// </summary>
    public class LicencePlateDetectorUpdate : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticUpdateCommand<DiagnosticStatusDto>
    {
        public LicencePlateDetectorUpdate(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_UpdateLicencePlateDetectors", "dbo.DiagnosticStatus", "@Values")
        {
            this.link.Database = "Omnia";
        }

    }

    /// <summary>
    /// Insert command for parking house statuses. Keep the Insert name and IDiagnosticInsertCommand
    /// together when editing.
    /// </summary>
    public class ParkingHouseInsert : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticInsertCommand<DiagnosticStatusDto>
    {
        public ParkingHouseInsert(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertParkingHouses", "dbo.DiagnosticStatus", "@Values")
        {
            this.link.Database = "Omnia";
        }

    }

    /// <summary>
    /// Update command for parking house statuses. Only the first base string separates it from
    /// ParkingHouseInsert.
    /// </summary>
    public class ParkingHouseUpdate : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticUpdateCommand<DiagnosticStatusDto>
    {
        public ParkingHouseUpdate(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_UpdateParkingHouses", "dbo.DiagnosticStatus", "@Values")
        {
            this.link.Database = "Omnia";
        }

    }

    /// <summary>
    /// Insert command for parking sign statuses. It shares the table and parameter strings with
    /// every other class here.
    /// </summary>
    public class ParkingSignInsert : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticInsertCommand<DiagnosticStatusDto>
    {
        public ParkingSignInsert(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertParkingSigns", "dbo.DiagnosticStatus", "@Values")
        {
            this.link.Database = "Omnia";
        }

    }

    /// <summary>
    /// Update command for parking sign statuses. It pairs with ParkingSignInsert.
    /// </summary>
    public class ParkingSignUpdate : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticUpdateCommand<DiagnosticStatusDto>
    {
        public ParkingSignUpdate(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_UpdateParkingSigns", "dbo.DiagnosticStatus", "@Values")
        {
            this.link.Database = "Omnia";
        }

    }

    /// <summary>
    /// Insert command for traffic detector statuses. It follows the same constructor pattern as the
    /// other insert classes.
    /// </summary>
    public class TrafficDetectorInsert : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticInsertCommand<DiagnosticStatusDto>
    {
        public TrafficDetectorInsert(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertTrafficDetectors", "dbo.DiagnosticStatus", "@Values")
        {
            this.link.Database = "Omnia";
        }

    }

    /// <summary>
    /// Update command for traffic detector statuses. It pairs with TrafficDetectorInsert.
    /// </summary>
    public class TrafficDetectorUpdate : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticUpdateCommand<DiagnosticStatusDto>
    {
        public TrafficDetectorUpdate(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_UpdateTrafficDetectors", "dbo.DiagnosticStatus", "@Values")
        {
            this.link.Database = "Omnia";
        }

    }

    /// <summary>
    /// Insert command for video-based incident detector statuses. Its first string follows the
    /// Insert naming used by the other inserts.
    /// </summary>
    public class VideoBasedIncidentDetectorInsert : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticInsertCommand<DiagnosticStatusDto>
    {
        public VideoBasedIncidentDetectorInsert(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertVideoBasedIncidentDetectors", "dbo.DiagnosticStatus", "@Values")
        {
            this.link.Database = "Omnia";
        }

    }

    /// <summary>
    /// Update command for video-based incident detector statuses. It pairs with
    /// VideoBasedIncidentDetectorInsert.
    /// </summary>
    public class VideoBasedIncidentDetectorUpdate : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticUpdateCommand<DiagnosticStatusDto>
    {
        public VideoBasedIncidentDetectorUpdate(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_UpdateVideoBasedIncidentDetectors", "dbo.DiagnosticStatus", "@Values")
        {
            this.link.Database = "Omnia";
        }

    }

    /// <summary>
    /// Insert command for environment sensor statuses. A new device kind would need a pair like
    /// this with a matching update class.
    /// </summary>
    public class EnvironmentSensorInsert : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticInsertCommand<DiagnosticStatusDto>
    {
        public EnvironmentSensorInsert(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_InsertEnvironmentSensors", "dbo.DiagnosticStatus", "@Values")
        {
            this.link.Database = "Omnia";
        }

    }

    /// <summary>
    /// Update command for environment sensor statuses. It pairs with EnvironmentSensorInsert and is
    /// the last of the six pairs.
    /// </summary>
    public class EnvironmentSensorUpdate : MassiveCommandBase<DiagnosticStatusDto>, IDiagnosticUpdateCommand<DiagnosticStatusDto>
    {
        public EnvironmentSensorUpdate(
                    ISqlServerLink link,
                    IMapperResolver mapper,
                    ITimerFactory timerFactory,
                    IMassiveCommandOptions options)
                    : base(link, mapper, timerFactory, options, "dbo.DiagnosticStatus_UpdateEnvironmentSensors", "dbo.DiagnosticStatus", "@Values")
        {
            this.link.Database = "Omnia";
        }

    }
}
