namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia
{
    /// <summary>
    /// The known omnia device types.
    /// <para>
    /// Where possible these names should reflect the known Omnia database table names.
    /// Some devices may be a composite (or sub-classes) of another device and so there is no discrete
    /// table for them.
    /// </para>
    /// </summary>
    public enum OmniaDeviceType
    {
        /// <summary>
        /// Values take their implicit order, from Camera as 0 up to Stage as 13. Inserting or
        /// reordering members changes the number of each later member, so append new types at the
        /// end if the numbers are stored or compared.
        /// </summary>
        Camera,
        Controller,
        DetectionUnit,
        Detector,
        EnvironmentSensor,
        Intersection,
        VariableMessageSign,
        SubSystem,
        LprUnit,
        ParkingHouse,
        ParkingSign,
        SignalGroup,
        VbidUnit,
        Stage
    }
}
