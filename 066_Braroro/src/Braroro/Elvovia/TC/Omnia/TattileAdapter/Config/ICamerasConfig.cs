namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Config
{
    /// <summary>
    /// The image keys: CameraKey is the one the cameras encrypt their images with, SystemKey the one
    /// the images are stored with.
    /// </summary>
    public interface ICamerasConfig
    {
        string CameraKey { get; }
        string SystemKey { get; }
    }
}
