namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Config
{
    /// <summary>
    /// How this adapter's devices are named in OMNIA: the device type of its units in the status map.
    /// </summary>
    public interface IOmniaMappingConfiguration
    {
        string DeviceType { get; }
    }
}
