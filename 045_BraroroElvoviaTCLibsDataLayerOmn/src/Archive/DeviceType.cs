/*
 * Lists the device kinds used by the archive query contracts. The values are explicit, 0 to 17,
 * and 0, NotDefined, is the enum's default.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public enum DeviceType
    {
        NotDefined = 0,
        Camera = 1,
        Controller = 2,
        DetectionUnit = 3,
        Detector = 4,
        EnvironmentSensor = 5,
        Intersection = 6,
        VariableMessageSign = 7,
        SubSystem = 8,
        LprUnit = 9,
        ParkingHouse = 10,
        ParkingSign = 11,
        SignalGroup = 12,
        VbidUnit = 13,
        Stage = 14,
        MeasurementStation = 15,
        Vehicle = 16,
        Tunnel = 17
    }
}
