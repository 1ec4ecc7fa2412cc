/*
 * Links device classes to database naming. A DTO's runtime class name picks its DeviceType, which
 * the commands and queries turn into table and column names. A device type picks the table that
 * holds its classified classes, and a device DTO's parameters convert into DeviceParameterDto
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{

    public static class DeviceDtoBaseExtensions
    {
        /// <summary>
        /// Matches only the bare class name, without namespace, so a subclass or any unlisted name
        /// falls through to DeviceType.NotDefined; typeof(CameraDto) gives DeviceType.Camera.
        /// </summary>
        public static DeviceType GetDeviceType(this Type type)
        {
            switch (type.Name)
            {
                case "TunnelDto":
                    return DeviceType.Tunnel;
                case "CameraDto":
                    return DeviceType.Camera;
                case "ControllerDto":
                    return DeviceType.Controller;
                case "DetectionUnitDto":
                    return DeviceType.DetectionUnit;
                case "DetectorDto":
                    return DeviceType.Detector;
                case "EnvironmentSensorDto":
                    return DeviceType.EnvironmentSensor;
                case "IntersectionDto":
                    return DeviceType.Intersection;
                case "LprUnitDto":
                    return DeviceType.LprUnit;
                case "MeasurementStationDto":
                    return DeviceType.MeasurementStation;
                case "ParkingHouseDto":
                    return DeviceType.ParkingHouse;
                case "ParkingSignDto":
                    return DeviceType.ParkingSign;
                case "SignalGroupDto":
                    return DeviceType.SignalGroup;
                case "StageDto":
                    return DeviceType.Stage;
                // The class SystemDto maps to DeviceType.SubSystem.
                case "SystemDto":
                    return DeviceType.SubSystem;
                case "VariableMessageSignDto":
                    return DeviceType.VariableMessageSign;
                case "VideoBasedIncidentDetectorDto":
                    return DeviceType.VbidUnit;
                case "VehicleDto":
                    return DeviceType.Vehicle;
            }
            return DeviceType.NotDefined;
        }

        /// <summary>
        /// Only detection units, detectors and measurement stations have a table here; any other
        /// type gives null, so callers must check the result.
        /// </summary>
        public static string GetClassifiedClassesTable(this DeviceType deviceType)
        {
            switch(deviceType)
            {
                case DeviceType.DetectionUnit:
                    return "DetectionUnits";
                case DeviceType.Detector:
                    return "CD_Detectors";
                case DeviceType.MeasurementStation:
                    return "MeasurementStations";
            }

            return null;
        }

        /// <summary>
        /// A null DTO or a null Parameters list yields null, not an empty list. Each entry becomes
        /// a DeviceParameterDto with no Id, and an entry with a null key or value makes that
        /// constructor throw.
        /// </summary>
        public static List<DeviceParameterDto> ToDeviceParameter(this DeviceDtoBase dto)
        {
            return dto?.Parameters?.Select(a => new DeviceParameterDto(a)).ToList();
        }
    }

}
