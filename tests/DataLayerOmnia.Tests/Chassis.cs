using System;
using System.Collections.Generic;
using System.Data;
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
using Braroro.Elvovia.TC.Libs.DataLayer.Omnia;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.MemoryStorage.StackExchange;
using Braroro.Elvovia.TC.Libs.SqlServerClient;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Geography = Braroro.Elvovia.TC.Libs.Geography.NetTopologySuite;

namespace DataLayerOmnia.Tests
{
    /// <summary>
    /// A program's factory as 009 joins it (base libraries, then the data part of
    /// UseMicroserviceDefaults with UseDataLayerOmnia in UseDataBase's initialize action), with
    /// DatabaseUse [Omnia] from appsettings.json beside the assembly. The SQL Server link is
    /// <see cref="RowsLink"/>: no SQL Server here, so each query is answered with the rows Omnia
    /// returns for it.
    /// </summary>
    public static class TestFactory
    {
        private class Factory : DependencyFactoryBase<Factory>
        {
        }

        public static IDependencyFactory Create()
        {
            var f = new Factory();
            f.UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter();
            ((JsonAdapter)f.Resolve<IConfigValueProvider>()).ConfigPath = AppContext.BaseDirectory;
            f.UseSerialization().UseAbstractions().UseAutoMapper();

            f.UseDataAccess();
            f.AddInitializeAction(() => f.UseDataLayerOmnia());
            f.UseSqlServerClient().UseMemoryStorage().UseStackExchange().UseStatusMap().UseDataLayer();
            Geography.DependencyFactoryExtensions.UseNetTopologySuiteGeoInfo(f);
            f.RegisterType<ISqlServerLink, RowsLink>();

            f.Initialize();
            return f;
        }
    }

    /// <summary>
    /// The SQL Server link (039) with its execution answered from <see cref="Rows"/>, which gets the
    /// query text and the parameters added for it; what it was asked is kept in <see cref="Asked"/>.
    /// </summary>
    public class RowsLink : DatabaseLink
    {
        public static Func<string, IDictionary<string, object>, DataTable> Rows { get; set; } = (q, p) => new DataTable();

        public static List<string> Asked { get; } = new List<string>();

        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public RowsLink(ICrypter security, IDatabaseConfig config, IMapperResolver mapper) : base(security, config, mapper)
        {
        }

        public override void AddParameter(string name, object value, SqlDbType type, int? size) => parameters[name] = value;

        public override void AddParameter(string name, object value, ParameterDirection direction) => parameters[name] = value;

        public override DataTable ExecuteQuery(string query) => ExecuteQuery(query, false);

        public override DataTable ExecuteQuery(string query, bool prepare)
        {
            Asked.Add(query);
            var rows = Rows(query, new Dictionary<string, object>(parameters));
            parameters.Clear();
            return rows;
        }

        /// <summary>Rows affected by each statement run as a non-query, from its text.</summary>
        public static Func<string, int> NonQuery { get; set; } = q => 1;

        public override int ExecuteNonQuery(string query, bool prepare)
        {
            Asked.Add(query);
            parameters.Clear();
            return NonQuery(query);
        }

        /// <summary>A table with the given columns (typed by the first row) and rows.</summary>
        public static DataTable Table(string[] columns, params object[][] rows)
        {
            var table = new DataTable();
            for (int i = 0; i < columns.Length; i++)
            {
                table.Columns.Add(columns[i], rows.Length > 0 && rows[0][i] != null && rows[0][i] != DBNull.Value ? rows[0][i].GetType() : typeof(object));
            }

            foreach (var row in rows)
            {
                table.Rows.Add(row);
            }

            return table;
        }
    }
}
