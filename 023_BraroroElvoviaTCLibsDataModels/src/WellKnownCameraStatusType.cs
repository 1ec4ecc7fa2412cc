/*
 * Camera status with explicit numbers: NoInfo 0, Up 1, Down 2.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum WellKnownCameraStatusType
    {
        NoInfo = 0,
        Up = 1,
        Down = 2
    }
}
