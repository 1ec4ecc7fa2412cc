/*
 * Builds one shared dependency factory for the data access tests and declares the entity, mapping,
 * query, command and batch types they resolve. The Lazy joins the library registrations, adds the
 * test types, registers two SQLite repositories and initializes once, and every caller gets that
 * one factory through Joined. ItemSelect and ItemInsert set their link's Database key from the
 * link type, so one generic class serves both the "Lite" and "Pg" databases. BatchLink turns the
 * table-valued BulkCopy call into a single multi-row INSERT and records the size of each batch it
 * is handed.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Braroro.Elvovia.Libs.DataPersistence.SQLite;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace DataAccess.Tests
{
    /// <summary>
    /// The factory joined as a program joins it: base libraries, then the chassis's data access
    /// registrations, settings from appsettings.json beside the test host.
    /// </summary>
    internal sealed class TestFactory : DependencyFactoryBase<TestFactory>
    {
        /// <summary>
        /// Lazy runs the build only on the first read of Joined, with its default thread-safe mode,
        /// so test classes that reach it at the same time still share one factory.
        /// </summary>
        private static readonly Lazy<IDependencyFactory> joined = new Lazy<IDependencyFactory>(() =>
        {
            // Runs before any registration below, so nothing has opened persistence-tests.db yet;
            // File.Delete does not throw when the file is absent.
            File.Delete("persistence-tests.db");
            // Each Use call returns the factory, so f ends up holding the registrations of every
            // library in the chain, including the SQLite and PostgreSQL links the tests resolve.
            var f = Instance.UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter()
                .UseAbstractions().UseAutoMapper()
                .UseDataAccess().UseSqlServerClient().UseSqLiteClient().UsePostgreSqlClient();
            // A named registration, so this mapping can sit beside other IMapperConfig
            // registrations without replacing them.
            f.RegisterTypeAsSingleton<IMapperConfig, ItemMappings>(nameof(ItemMappings));
            // Concrete closed generics are registered so Resolve<ItemSelect<ISqLiteLink>> builds
            // one with the matching link and mapper injected.
            f.RegisterType<ItemSelect<ISqLiteLink>>();
            f.RegisterType<ItemSelect<IPostgreSqlLink>>();
            // The registration names equal the database keys the tests pass, so
            // Resolve<IInsertCommand<Item>>("Lite") gives the SQLite command and "Pg" the
            // PostgreSQL one.
            f.RegisterType<IInsertCommand<Item>, ItemInsert<ISqLiteLink>>("Lite");
            f.RegisterType<IInsertCommand<Item>, ItemInsert<IPostgreSqlLink>>("Pg");
            f.UseDataPersistenceSQLite(db =>
            {
                // The key given to AddKeys is the one Get looks up, e.g. Get(new object[] { 7 })
                // finds the Sample with Id 7.
                db.RegisterRepository<Sample>().AddKeys(x => x.Id);
                db.RegisterRepository<BufferedSample>().AddKeys(x => x.Id);
            });
            return f.Initialize();
        });

        public static IDependencyFactory Joined => joined.Value;
    }

    public class Item
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class Sample
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>Held in a RepositoryBuffer (BufferSize 100, no flush timer, see appsettings.json).</summary>
    public class BufferedSample
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class ItemMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            // Item is read from the columns the SELECT returns; the query aliases id AS Id and
            // name AS Name so they match these properties.
            CreateMap<DataRow, Item>().MapFromDataRow(true);
            // The reverse map yields DataRows with Id and Name columns, the two columns
            // BatchLink.BulkCopy reads.
            CreateMap<Item, DataRow>().MapToDataRow();
        }
    }

    public class ItemSelect<TLink> : QueryBase<Item> where TLink : IDatabaseLink
    {
        public ItemSelect(TLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // An ISqLiteLink gets the "Lite" key and any other link "Pg"; these are the same keys
            // the tests use for table setup.
            this.link.Database = link is ISqLiteLink ? "Lite" : "Pg";
        }

        public string Name { get; set; }

        protected override string GetExecuteQuery()
        {
            // Name is bound as a parameter each time the query text is built, never placed into
            // the SQL string.
            link.AddParameter("@name", Name);
            return "SELECT id AS Id, name AS Name FROM dataaccess_items WHERE name = @name";
        }
    }

    public class ItemInsert<TLink> : CommandBase<Item>, IInsertCommand<Item> where TLink : class, IDatabaseLink
    {
        public ItemInsert(TLink link) : base(link)
        {
            this.link.Database = link is ISqLiteLink ? "Lite" : "Pg";
        }

        protected override string GetExecuteQuery(Item dto)
        {
            // Both values from the item are bound as parameters, so a name holding quotes is
            // stored as written.
            link.AddParameter("@id", dto.Id);
            link.AddParameter("@name", dto.Name);
            return "INSERT INTO dataaccess_items (id, name) VALUES (@id, @name)";
        }
    }

    /// <summary>
    /// Stands in for SQL Server's table-valued procedure behind BulkCopy: the whole batch goes in
    /// one statement, so it is stored or refused whole. Records the size of every batch sent.
    /// </summary>
    public class BatchLink : Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient.DatabaseLink
    {
        public BatchLink(ICrypter security, IDatabaseConfig config) : base(security, config)
        {
        }

        /// <summary>
        /// Sizes are appended in call order; a test compares the whole list to check how rows were
        /// split.
        /// </summary>
        public System.Collections.Generic.List<int> Batches { get; } = new System.Collections.Generic.List<int>();

        public override int BulkCopy(string storedProcedure, string typeName, string parameterName, DataTable dt)
        {
            // Recorded before the INSERT runs, so a batch the database refuses still shows up in
            // the list.
            Batches.Add(dt.Rows.Count);
            // Row i is bound as @id{i} and @name{i}; two rows give the values text "(@id0,
            // @name0), (@id1, @name1)".
            var values = dt.Rows.Cast<DataRow>().Select((row, i) =>
            {
                AddParameter("@id" + i, row["Id"]);
                AddParameter("@name" + i, row["Name"]);
                return $"(@id{i}, @name{i})";
            }).ToArray();
            // The command type is set to Text because the statement built here is plain SQL, not a
            // procedure name.
            CommandType = CommandType.Text;
            // The procedure, type and parameter names are not used; the result of the one INSERT
            // is returned as the BulkCopy result.
            return ExecuteNonQuery("INSERT INTO dataaccess_items (id, name) VALUES " + string.Join(", ", values));
        }
    }

    public class ItemMassiveInsert : MassiveCommandBase<Item>
    {
        public ItemMassiveInsert(BatchLink link, IMapperResolver mapper, ITimerFactory timerFactory, IMassiveCommandOptions options)
            : base(link, mapper, timerFactory, options, "dbo.Items_Insert", "dbo.ItemList", "@Values")
        {
            // Fixed to "Lite" because the link it is given is always a BatchLink, which is a
            // SQLite link.
            this.link.Database = "Lite";
        }
    }
}
