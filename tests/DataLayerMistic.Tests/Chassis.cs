using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.DataLayer.Mistic;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange;
using Braroro.Elvovia.TC.Libs.SqlServerClient;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Microsoft.Data.SqlClient;
using Geography = Braroro.Elvovia.TC.Libs.Geography.NetTopologySuite;

namespace DataLayerMistic.Tests
{
    /// <summary>
    /// A program's factory as the chassis joins it (009): base libraries, data access, status map,
    /// the data layer contracts, then the Mistic layer in an initialize action (UseDataBase).
    /// SQL Server is replaced by <see cref="SqlServerStandIn"/>. Settings: appsettings.json.
    /// </summary>
    public class TestFactory : DependencyFactoryBase<TestFactory>
    {
        public static IDependencyFactory Create(Action<IDependencyFactory> register = null)
        {
            var f = new TestFactory();
            f.UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter();
            ((JsonAdapter)f.Resolve<IConfigValueProvider>()).ConfigPath = AppContext.BaseDirectory;
            f.UseSerialization().UseAbstractions().UseAutoMapper();
            f.UseDataAccess();
            f.AddInitializeAction(() => f.UseDataLayerMistic());
            f.UseSqlServerClient().UseMemoryStorage().UseStackExchange().UseStatusMap().UseDataLayer();
            Geography.DependencyFactoryExtensions.UseNetTopologySuiteGeoInfo(f);
            f.RegisterType<ISqlServerLink, SqlServerStandIn>();

            register?.Invoke(f);
            f.Initialize();
            return f;
        }
    }

    /// <summary>
    /// Stands in for the SQL Server: the real link builds the command (text, type, parameters),
    /// which is recorded instead of sent; queries answer with the rows the test gives.
    /// </summary>
    public class SqlServerStandIn : DatabaseLink
    {
        public static readonly List<SqlCommand> Commands = new List<SqlCommand>();
        public static Func<SqlCommand, DataTable> Answer = _ => new DataTable();

        public SqlServerStandIn(ICrypter security, IDatabaseConfig config, IMapperResolver mapper) : base(security, config, mapper)
        {
        }

        public override DataTable ExecuteQuery(string query, bool prepare) => Answer(Record(query));

        public override int ExecuteNonQuery(string query, bool prepare)
        {
            Record(query);
            return 1;
        }

        private SqlCommand Record(string query)
        {
            var command = NewCommand(query, null);
            var copy = new SqlCommand(command.CommandText) { CommandType = command.CommandType };
            foreach (SqlParameter p in command.Parameters.Cast<SqlParameter>().ToList())
            {
                command.Parameters.Remove(p);
                copy.Parameters.Add(p);
            }
            ClearParameters();
            lock (Commands)
            {
                Commands.Add(copy);
            }
            return copy;
        }

        /// <summary>Rows of the given columns, as a query returns them.</summary>
        public static DataTable Table(string[] columns, params object[][] rows)
        {
            var table = new DataTable();
            foreach (var c in columns)
            {
                table.Columns.Add(c, rows.Select(r => r[Array.IndexOf(columns, c)]).FirstOrDefault(v => v != null && v != DBNull.Value)?.GetType() ?? typeof(object));
            }
            foreach (var r in rows)
            {
                table.Rows.Add(r);
            }
            return table;
        }
    }
}
