/*
 * Runs the status map against a real redis database shared by all tests. The lazy factory empties
 * it only once, so each test writes fresh Guid ids instead of relying on cleanup. The tests read
 * raw redis keys to check where assets, arcs and statuses are stored, run Peer in a second process
 * to show that another process's write reaches this process's cache, and check that unique and
 * secondary indexes reject duplicates and follow updates and deletes.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Xunit;

namespace Storage.Tests
{
    /// <summary>
    /// The status map on the redis-server at localhost:6379, db 9, emptied once per run. Every test
    /// writes its own unique ids.
    /// </summary>
    [Collection("redis db 9")]
    public class StatusMapTests
    {
        /// <summary>
        /// Lazy runs Create and Flush on first use only, so later tests find earlier tests' data
        /// still present.
        /// </summary>
        private static readonly Lazy<StorageFactory> factory = new Lazy<StorageFactory>(() =>
        {
            var created = StorageFactory.Create();
            created.Resolve<IMemoryStorageDatabase>().Flush();
            return created;
        });

        private static IStatusMap StatusMap => factory.Value.Resolve<IStatusMap>();

        /// <summary>
        /// A test can pass its own deviceType to get a DeviceKey that no other stored asset shares.
        /// </summary>
        private static Asset NewAsset(string deviceType = "MVDS") => new Asset
        {
            Uid = Guid.NewGuid().ToString(),
            ExternalId = Guid.NewGuid().ToString("N"),
            SystemUid = "SYS",
            Id = Random.Shared.Next(),
            Type = AssetType.DetectionUnit,
            DeviceType = deviceType,
            Description = "v1"
        };

        [Fact]
        public void AssetsArcsAndStatuses_LandInRedis_AndAreReadBackByTheirIndexes()
        {
            var asset = NewAsset();
            var arc = new Arc { Uid = Guid.NewGuid().ToString(), ExternalId = Guid.NewGuid().ToString("N"), SystemUid = "SYS", Code = 7 };
            var status = new DiagnosticStatus { AssociatedAsset = asset.Uid, Status = 3 };

            StatusMap.Asset.Set(asset);
            StatusMap.Arc.Set(arc);
            StatusMap.DiagnosticStatus.Set(status);
            StatusMap.DetectionUnitStatusType.Set(asset.Id, "MVDS", new DetectionUnitStatusType { Code = "4", FOMSum = 2 });

            // These asserts check the storage layout: values are hashed under Uid, the unique
            // index maps ExternalKey to Uid, and a set exists per DeviceKey. A
            // DetectionUnitStatusType is stored under "type.Id", so Id 42 becomes field "MVDS.42".
            var redis = factory.Value.Resolve<IRedisDatabaseLink>().Database;
            Assert.True(redis.HashExists("Asset:Values", asset.Uid));
            Assert.Equal(asset.Uid, (string)redis.HashGet("Asset:Unique:ExternalKey", asset.ExternalKey.ToString()));
            Assert.True(redis.SetContains("Asset:Secondary:DeviceKey:" + asset.DeviceKey, asset.Uid));
            Assert.True(redis.HashExists("Arc:Values", arc.Uid));
            Assert.True(redis.HashExists("DiagnosticStatus:Values", asset.Uid));
            Assert.True(redis.HashExists("DetectionUnitStatusType:Values", "MVDS." + asset.Id));

            Assert.Equal("v1", StatusMap.Asset.Get(asset.ExternalKey).Description);
            Assert.Contains(StatusMap.Asset.GetAll(asset.DeviceKey), a => a.Uid == asset.Uid);
            Assert.Contains(StatusMap.Asset.GetAll(asset.SystemKey), a => a.Uid == asset.Uid);
            Assert.Equal(7u, StatusMap.Arc.Get(arc.ExternalKey).Code);
            Assert.Equal(3, StatusMap.DiagnosticStatus.Get(asset.Uid).Status);
            Assert.Equal("4", StatusMap.DetectionUnitStatusType.Get(asset.Id, "MVDS").Code);
        }

        [Fact]
        public void UpdateByAnotherProcess_ReachesThisProcessCache()
        {
            var asset = NewAsset();
            StatusMap.Asset.Set(asset);
            // Read once, so the asset hash is held in this process's cache (Asset has EnableCache).
            Assert.Equal("v1", StatusMap.Asset.Get(asset.Uid).Description);

            // Runs this same test assembly as a program, which enters Peer.Main with the uid and
            // "v2". The path is quoted so that spaces in the directory survive.
            var peer = Process.Start(new ProcessStartInfo("dotnet", $"\"{System.IO.Path.Combine(AppContext.BaseDirectory, "Storage.Tests.dll")}\" {asset.Uid} v2")
            {
                WorkingDirectory = AppContext.BaseDirectory
            });
            Assert.True(peer.WaitForExit(60000));
            Assert.Equal(0, peer.ExitCode);

            // The peer's write reaches this cache asynchronously, so the test polls every 50 ms
            // for up to 60 s; the final assert reports the failure if the update never arrives.
            var watch = Stopwatch.StartNew();
            while (StatusMap.Asset.Get(asset.Uid).Description != "v2" && watch.ElapsedMilliseconds < 60000)
            {
                Thread.Sleep(50);
            }
            Assert.Equal("v2", StatusMap.Asset.Get(asset.Uid).Description);
        }

        [Fact]
        public void DuplicateUniqueKey_IsRefused_AndTheSecondAssetIsNotStored()
        {
            var first = NewAsset();
            var second = NewAsset();
            second.ExternalId = first.ExternalId;
            StatusMap.Asset.Set(first);

            // After the throw, the test checks that nothing was written for the second asset and
            // that the shared external key still maps to the first.
            Assert.Throws<DuplicateKeyException>(() => StatusMap.Asset.Set(second));
            Assert.False(StatusMap.Asset.Exists(second.Uid));
            Assert.Equal(first.Uid, StatusMap.Asset.Get(first.ExternalKey).Uid);
        }

        [Fact]
        public void SecondaryIndex_FollowsUpdateAndDelete()
        {
            // A random device type makes the DeviceKey set belong to this asset alone, so Empty
            // and Single hold exactly.
            var asset = NewAsset(Guid.NewGuid().ToString("N"));
            var before = asset.DeviceKey;
            StatusMap.Asset.Set(asset);

            asset.DeviceType = Guid.NewGuid().ToString("N");
            StatusMap.Asset.Set(asset);
            // Updating DeviceType has to remove the Uid from the old key's set, not only add it to
            // the new one.
            Assert.Empty(StatusMap.Asset.GetAll(before));
            Assert.Equal(asset.Uid, Assert.Single(StatusMap.Asset.GetAll(asset.DeviceKey)).Uid);

            // Delete clears both the secondary set and the unique ExternalKey entry.
            StatusMap.Asset.Delete(asset);
            Assert.Empty(StatusMap.Asset.GetAll(asset.DeviceKey));
            Assert.Null(StatusMap.Asset.Get(asset.ExternalKey));
        }
    }
}
