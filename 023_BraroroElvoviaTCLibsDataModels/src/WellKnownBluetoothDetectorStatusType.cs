/*
 * Three detector states, numbered explicitly: NoInfo 0, Up 1, Down 2.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum WellKnownBluetoothDetectorStatusType
    {
        NoInfo = 0,
        Up = 1,
        Down = 2
    }
}
