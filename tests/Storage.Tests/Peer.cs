using System.Linq;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange;
using Braroro.Elvovia.TC.Libs.StatusMap;

namespace Storage.Tests
{
    /// <summary>
    /// The other process of the hot update test: `dotnet Storage.Tests.dll UID DESCRIPTION` sets the
    /// description of a stored asset through its own status map.
    /// </summary>
    public static class Peer
    {
        public static int Main(string[] args)
        {
            var factory = StorageFactory.Create();
            var statusMap = factory.Resolve<IStatusMap>();

            var asset = statusMap.Asset.Get(args[0]);
            asset.Description = args[1];
            statusMap.Asset.Set(asset);

            // Publishing is fire-and-forget: closing the link lets the pending publish complete.
            ((System.IDisposable)factory.Resolve<IRedisDatabaseLink>()).Dispose();
            return 0;
        }
    }
}
