/*
 * Keys for camera speed, zoom, iris, focus, preset and pattern commands. Numbers are implicit,
 * starting with HorizontalSpeed at 0.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum WellKnownCameraCommandKeyType
    {
        HorizontalSpeed,
        VerticalSpeed,
        ZoomIn,
        ZoomOut,
        ZoomSpeed,
        OpenIris,
        CloseIris,
        IrisSpeed,
        FocusNear,
        FocusFar,
        FocusSpeed,
        PresetNumber,
        PatternNumber
    }
}
