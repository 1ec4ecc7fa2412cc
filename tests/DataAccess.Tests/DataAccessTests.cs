/*
 * Exercises queries, commands, readers, the batching command and the repositories through the
 * shared TestFactory.Joined. Tests that touch dataaccess_items first call NewTable, which drops
 * and recreates it, so each starts from an empty table for its database key. Select and
 * NewLinkRows read rows back through separate links, so what they see is what reached the database
 * rather than what a command kept in memory. The Theory also runs against the "Pg" database, so a
 * PostgreSQL server must be reachable for it.
 */
using System.Linq;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient;
using Xunit;

namespace DataAccess.Tests
{
    public class DataAccessTests
    {
        /// <summary>
        /// Static, so every test in the class uses the same joined factory and the same databases.
        /// </summary>
        private static readonly IDependencyFactory factory = TestFactory.Joined;

        /// <summary>
        /// Picks the link by key, drops and recreates the table, and returns the link so a test can
        /// run raw SQL on it; id is the primary key, so a second row with the same id is refused.
        /// </summary>
        private static IDatabaseLink NewTable(string database)
        {
            IDatabaseLink link = database == "Lite" ? factory.Resolve<ISqLiteLink>() : factory.Resolve<IPostgreSqlLink>();
            link.Database = database;
            link.ExecuteNonQuery("DROP TABLE IF EXISTS dataaccess_items");
            link.ExecuteNonQuery("CREATE TABLE dataaccess_items (id INTEGER PRIMARY KEY, name TEXT NOT NULL)");
            return link;
        }

        private static Item[] Select(string database, string name)
        {
            // The query is held as IQuery<Item>, which has no Name, so the callback passed to
            // Execute sets Name through dynamic on the concrete ItemSelect before the query runs.
            IQuery<Item> query = database == "Lite" ? factory.Resolve<ItemSelect<ISqLiteLink>>() : factory.Resolve<ItemSelect<IPostgreSqlLink>>();
            return query.Execute(q => ((dynamic)q).Name = name).ToArray();
        }

        [Theory]
        [InlineData("Lite")]
        [InlineData("Pg")]
        public void QueryAndCommandRunWithParameters(string database)
        {
            NewTable(database);
            // The named registration picks the insert command whose link matches the database key.
            var insert = factory.Resolve<IInsertCommand<Item>>(database);

            Assert.True(insert.Execute(new Item { Id = 1, Name = "north" }));
            Assert.True(insert.Execute(new Item { Id = 2, Name = "south" }));

            // Assert.Single also checks that the filter returned no row other than id 2.
            var found = Assert.Single(Select(database, "south"));
            Assert.Equal(2, found.Id);
        }

        [Fact]
        public void ParametersAreBoundNotSpliced()
        {
            NewTable("Lite");
            // The text holds a quote and a statement separator; if it were placed into the SQL,
            // the INSERT would fail or the table would be dropped, so reading it back unchanged
            // shows the value was bound.
            var hostile = "x'); DROP TABLE dataaccess_items; --";

            Assert.True(factory.Resolve<IInsertCommand<Item>>("Lite").Execute(new Item { Id = 1, Name = hostile }));

            Assert.Equal(hostile, Assert.Single(Select("Lite", hostile)).Name);
        }

        [Fact]
        public void FailedCommandIsReportedWithItsErrorCode()
        {
            NewTable("Lite");
            var insert = factory.Resolve<IInsertCommand<Item>>("Lite");
            insert.Execute(new Item { Id = 1, Name = "a" });

            // Execute reports the duplicate key as false, while ExecuteQuery on the same item
            // throws a DatabaseException that carries the code, the SQL text and the bound
            // parameters.
            Assert.False(insert.Execute(new Item { Id = 1, Name = "b" }));
            var ex = Assert.Throws<DatabaseException>(() => insert.ExecuteQuery(new Item { Id = 1, Name = "b" }));
            Assert.Equal(DatabaseErrorCode.Generic, ex.Code);
            Assert.Contains("INSERT INTO dataaccess_items", ex.Query);
            Assert.Equal("b", ex.Parameters["@name"]);
            // Checks the SQL Server number-to-code table directly, without a SQL Server: error
            // 2627 maps to DuplicateRow.
            Assert.Equal(DatabaseErrorCode.DuplicateRow, SqlExceptionNumbers.GetCode(2627));
        }

        [Fact]
        public void MassiveInsertWritesInBatchesAndSplitsAFailedOne()
        {
            NewTable("Lite");
            // The same BatchLink instance is given to the command and read afterwards, so its
            // Batches list shows every batch the command sent.
            var link = factory.Resolve<BatchLink>();
            using var massive = new ItemMassiveInsert(link, factory.Resolve<IMapperResolver>(), factory.Resolve<ITimerFactory>(), factory.Resolve<IMassiveCommandOptions>());

            // Id 1 appears twice, so the second batch holds a duplicate key.
            foreach (var id in new[] { 1, 2, 3, 1, 5 })
            {
                massive.Add(new Item { Id = id, Name = "n" + id });
            }
            // Five adds with batches of two leave only id 5 waiting; the first four rows were
            // already sent in two batches.
            Assert.Equal(1, massive.PendingRows);
            massive.Flush();

            // MaxRows 2: [1,2] stored; [3,1] refused, split into [3] stored and [1] discarded; [5] flushed.
            Assert.Equal(new[] { 2, 2, 1, 1, 1 }, link.Batches);
            // SQLite returns INTEGER columns as Int64, so the expected ids are longs; the
            // duplicate 1 was dropped and 1, 2, 3 and 5 remain.
            var ids = NewLinkRows();
            Assert.Equal(new long[] { 1, 2, 3, 5 }, ids);
        }

        [Fact]
        public void MassiveInsertWritesPendingRowsWhenDisposed()
        {
            NewTable("Lite");
            var link = factory.Resolve<BatchLink>();
            using (var massive = new ItemMassiveInsert(link, factory.Resolve<IMapperResolver>(), factory.Resolve<ITimerFactory>(), factory.Resolve<IMassiveCommandOptions>()))
            {
                // One row stays below the batch size, so only disposing the command at the end of
                // the using block can write it.
                massive.Add(new Item { Id = 4, Name = "n4" });
            }

            Assert.Equal(new long[] { 4 }, NewLinkRows());
        }

        [Fact]
        public void ReaderQueryClearsItsParameters()
        {
            var link = NewTable("Lite");
            link.ExecuteNonQuery("INSERT INTO dataaccess_items (id, name) VALUES (1, 'a'), (2, 'b')");

            link.AddParameter("@id", 1);
            // Each query adds its own @id just before it runs; the second query returning "b"
            // shows it ran with the new value alone.
            Assert.Equal("a", link.ExecuteQueryDataReader("SELECT name FROM dataaccess_items WHERE id = @id").Select(r => r.GetString(0)).Single());
            link.AddParameter("@id", 2);
            Assert.Equal("b", link.ExecuteQueryDataReader("SELECT name FROM dataaccess_items WHERE id = @id").Select(r => r.GetString(0)).Single());
        }

        [Fact]
        public void ReaderRecordsKeepTheirValuesAfterEnumeration()
        {
            var link = NewTable("Lite");
            link.ExecuteNonQuery("INSERT INTO dataaccess_items (id, name) VALUES (1, 'a'), (2, 'b')");

            // ToList reads every record before any value is taken from them, so the assertion
            // checks values held after the reader has moved on.
            var records = link.ExecuteQueryDataReader("SELECT name FROM dataaccess_items ORDER BY id").ToList();

            Assert.Equal(new[] { "a", "b" }, records.Select(r => r.GetString(0)));
        }

        private static long[] NewLinkRows()
        {
            var link = factory.Resolve<ISqLiteLink>();
            link.Database = "Lite";
            // A fresh ISqLiteLink is used so the read does not go through the BatchLink under
            // test; the cast to long matches SQLite's Int64 integers.
            return link.ExecuteQuery("SELECT id FROM dataaccess_items ORDER BY id").Rows.Cast<System.Data.DataRow>().Select(r => (long)r[0]).ToArray();
        }

        [Fact]
        public void RepositoryStoresAndReadsAnEntity()
        {
            var repository = factory.Resolve<IRepository<Sample>>();

            repository.Add(new Sample { Id = 7, Name = "kept" });

            // Get takes the key values in the order given to AddKeys.
            Assert.Equal("kept", repository.Get(new object[] { 7 }).Name);
        }

        [Fact]
        public async Task BufferedRepositoryUpdatesARowStillInItsBuffer()
        {
            var repository = factory.Resolve<IRepository<BufferedSample>>();
            repository.Add(new BufferedSample { Id = 1, Name = "first" });

            // The buffer holds up to 100 rows and has no flush timer, so the row added just before
            // is expected to still be buffered when the update arrives.
            await repository.UpdateAsync(new BufferedSample { Id = 1, Name = "second" });

            Assert.Equal("second", repository.Get(new object[] { 1 }).Name);
        }

        [Fact]
        public void BufferedRepositoryDropsARowItCannotStoreAndKeepsTheOthers()
        {
            var repository = factory.Resolve<IRepository<BufferedSample>>();
            repository.Add(new BufferedSample { Id = 20, Name = "stored" });
            // The last assertion expects id 20 to keep "stored", so this first row has to be in
            // the table before the duplicate with the same id is added.
            repository.GetAll();
            repository.Add(new BufferedSample { Id = 21, Name = "good" });
            repository.Add(new BufferedSample { Id = 20, Name = "duplicate" });

            // The first Get after the duplicate is expected to throw; the next Get must still find
            // the good row, so only the row that could not be stored is lost.
            Assert.ThrowsAny<System.Exception>(() => repository.Get(new object[] { 21 }));
            Assert.Equal("good", repository.Get(new object[] { 21 }).Name);
            Assert.Equal("stored", repository.Get(new object[] { 20 }).Name);
        }
    }
}
