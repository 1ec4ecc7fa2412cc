using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Config
{
    [ConfigSection("Cameras")]
    public class CamerasConfig : ICamerasConfig
    {
        public string CameraKey { get; set; }
        public string SystemKey { get; set; }
    }
}
