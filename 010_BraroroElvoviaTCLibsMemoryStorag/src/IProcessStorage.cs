namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    /// <summary>
    /// Storage local to this process (the memory cache over the shared storage); providers with
    /// EnableCache read and write through it as they would through the shared storage.
    /// </summary>
    public interface IProcessStorage : ISharedStorage
    {
    }
}
