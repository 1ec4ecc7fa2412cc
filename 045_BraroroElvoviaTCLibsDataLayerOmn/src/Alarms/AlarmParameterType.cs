/*
 * Lists the kinds of alarm parameter. The values are explicit, 0 to 6, so reordering the members
 * keeps each number.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Alarms
{
    /// <summary>
    ///     Types of alarm parameters.
    /// </summary>
    public enum AlarmParameterType
    {
        AlarmType = 0,
        TypeId = 1,
        ObjId = 2,
        AlarmCount = 3,
        GenerateServiceRequest = 4,
        Reserved = 5,
        AssetGUID = 6
    }
}
