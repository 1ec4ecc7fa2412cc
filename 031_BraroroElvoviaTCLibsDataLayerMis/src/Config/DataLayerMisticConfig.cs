using System;
using Braroro.Elvovia.Libs.Common.Config;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Config;

/// <summary>
/// Reads the connection and retry settings from the "Mistic" configuration section. Defaults are
/// used when a setting is missing.
/// </summary>
public class DataLayerMisticConfig : IDatabaseServerConfig, ISqlServerConnectionProvider
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DataLayerMisticConfig"/> class.
    /// </summary>
    /// <param name="configProvider">The configuration provider.</param>
    public DataLayerMisticConfig(IConfigProviderBasic configProvider)
        : this(configProvider, "Mistic")
    { }

    /// <summary>
    /// Prevents a default instance of the <see cref="DataLayerMisticConfig" /> class from being created.
    /// </summary>
    /// <param name="configProvider">The configuration provider.</param>
    /// <param name="databaseSection">The database section.</param>
    protected DataLayerMisticConfig(IConfigProviderBasic configProvider, string databaseSection)
        : base()
    {
        var database = configProvider.GetSection(databaseSection);

        // Element Id
        Id = Guid.Parse("2a116cd2-f55f-5423-18f4-e663b27de096");
        ProviderName = DataSourceType.Mistic.ToString();

        // Db attributes
        NumberOfRetry = database.GetSetting<int>("NumberOfRetry", 3);
        // The timespan strings must parse with TimeSpan.Parse. The default of 00:00:00.5 is half a
        // second, and a malformed value throws during construction.
        WaitTimeBetweenRetry = TimeSpan.Parse(database.GetSetting<string>("WaitTimeBetweenRetry", "00:00:00.5"));
        CommandTimeout = TimeSpan.Parse(database.GetSetting<string>("CommandTimeout", "00:00:30"));

        // Server
        Login = database.GetSetting<string>("Login");
        Password = database.GetSetting<string>("Password");
        DataSource = database.GetSetting<string>("DataSource", "(local)");
        // The catalogue name is read from the DbName key, not from InitialCatalog.
        InitialCatalog = database.GetSetting<string>("DbName", "MISTIC");

        // Pooling
        PoolingMax = database.GetSetting("PoolingMax", 100);
        // A minimum of 0 keeps no idle connections open.
        PoolingMin = database.GetSetting("PoolingMin", 0);
        // This reads PoolingMax a second time with a default of 540. The later assignment wins, so
        // with no setting the maximum is 540, not 100.
        PoolingMax = database.GetSetting("PoolingMax", 540);

        // Return
        return;
    }
}
