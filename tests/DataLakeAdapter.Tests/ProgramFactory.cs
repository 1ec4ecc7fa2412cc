using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.DependencyInjection.Unity;
using Braroro.Elvovia.Libs.IO;
using Braroro.Elvovia.Libs.Serialization;
using Braroro.Elvovia.TC.Libs.Abstractions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.Config.Json;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Json.Newtonsoft;
using Braroro.Elvovia.TC.Libs.Logging.Serilog;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.MicroserviceChassis;
using Braroro.Elvovia.TC.Libs.SqlServerClient;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter;

namespace DataLakeAdapter.Tests
{
    /// <summary>
    /// The program's factory registered as its start (009 ServiceProgram) registers it, without running
    /// its services, and with the Omnia provider's SQL Server link answering from <see cref="OmniaRowsLink.Rows"/>.
    /// </summary>
    internal static class ProgramFactory
    {
        public static IDependencyFactory Create()
        {
            var factory = new DependencyFactory().UseDependencyInjectionUnity().UseIO().UseJsonNewtonsoft().UseJsonConfigAdapter()
                .UseSerilog().UseSerialization().UseAbstractions().UseAutoMapper();
            factory.UseMicroserviceDefaults();
            factory.Initialize();
            factory.RegisterType<ISqlServerLink, OmniaRowsLink>();
            return factory;
        }

        /// <summary>Runs one timer tick of a service.</summary>
        public static void Tick(IHostedService service) =>
            typeof(HostedServiceBase).GetMethod("OnTimerElapsed", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(service, new object[] { null });
    }

    /// <summary>
    /// The SQL Server link of the Omnia provider (045): each query is answered by the first table whose
    /// key it contains, otherwise by an empty table (no SQL Server here).
    /// </summary>
    public class OmniaRowsLink : DatabaseLink
    {
        public static readonly List<(string Key, DataTable Table)> Rows = new List<(string, DataTable)>();

        public static readonly List<string> Queries = new List<string>();

        public OmniaRowsLink(ICrypter security, IDatabaseConfig config, IMapperResolver mapper)
            : base(security, config, mapper)
        {
        }

        public override DataTable ExecuteQuery(string query, bool prepare)
        {
            lock (Queries) { Queries.Add(query); }
            return Rows.Find(r => query.Contains(r.Key)).Table ?? new DataTable();
        }

        public static DataTable Table(string[] columns, params object[][] rows)
        {
            var table = new DataTable();
            for (int i = 0; i < columns.Length; i++)
            {
                table.Columns.Add(columns[i], rows.Length > 0 && rows[0][i] != null ? rows[0][i].GetType() : typeof(object));
            }

            foreach (var row in rows)
            {
                table.Rows.Add(row);
            }

            return table;
        }
    }
}
