/*
 * Two camera operative states; Unknown is 0, the default value.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum WellKnownCameraOperativeStatusType
    {
        Unknown,
        Snapshot
    }
}
