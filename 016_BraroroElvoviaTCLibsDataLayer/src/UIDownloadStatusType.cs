/*
 * UI download states; Aborted is 0 and therefore the default value.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer
{
    public enum UIDownloadStatusType
    {
        Aborted = 0,
        Failed = 1,
        InProgress = 2,
        ReadyForDownload = 3
    }
}
