using System;
using System.Linq;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.MemoryStorage.EntityProvider;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange;
using Xunit;

namespace Storage.Tests
{
    /// <summary>
    /// The shared storage on redis (db 9) and the process's local cache over it, as the chassis
    /// registers them. Every test writes its own unique keys; the collection keeps the status map
    /// tests, which empty db 9, from running alongside.
    /// </summary>
    [Collection("redis db 9")]
    public class SharedStorageTests
    {
        private static readonly Lazy<StorageFactory> factory = new Lazy<StorageFactory>(StorageFactory.Create);

        private static ISharedStorage Storage => factory.Value.Resolve<ISharedStorage>();

        private static IProcessStorage Cache => factory.Value.Resolve<IProcessStorage>();

        private static StackExchange.Redis.IDatabase Redis => factory.Value.Resolve<IRedisDatabaseLink>().Database;

        private static string NewKey() => "SharedStorageTests:" + Guid.NewGuid().ToString("N");

        [Fact]
        public void ListRemoveFirst_DropsThatManyItemsFromTheHeadInRedis()
        {
            var key = NewKey();
            foreach (var item in new[] { "a", "b", "c", "d" }) Storage.ListAdd(key, item);

            Storage.ListRemoveFirst(key, 2);

            Assert.Equal(new[] { "c", "d" }, Redis.ListRange(key).Select(v => (string)v));
        }

        [Fact]
        public void HashSetOfManyFields_OnAHashInRedisButNotCached_KeepsItsOtherFields()
        {
            var key = NewKey();
            Redis.HashSet(key, "a", "1");

            Cache.HashSet(key, new[] { "b" }, new[] { "2" });

            Assert.Equal(new[] { "a", "b" }, Cache.HashGetAll<string>(key).Keys.OrderBy(k => k));
        }

        [Serializable]
        public class UniqueRow
        {
            public string Id { get; set; }
            public string Code { get; set; }
        }

        [Fact]
        public void UniqueIndexSetToAnotherEntitysValue_Throws_AndKeepsTheOldValueReachable()
        {
            var provider = new MemoryStorageTypedProvider<UniqueRow>(Storage, x => x.Id, nameof(UniqueRow)).AddUniqueIndex("Code", x => x.Code);
            var first = new UniqueRow { Id = NewKey(), Code = NewKey() };
            var second = new UniqueRow { Id = NewKey(), Code = NewKey() };
            provider.Set(first);
            provider.Set(second);

            Assert.Throws<DuplicateKeyException>(() => provider.Set(new UniqueRow { Id = first.Id, Code = second.Code }));

            Assert.Equal(first.Id, provider.Get(first.Code, "Code")?.Id);
        }
    }
}
