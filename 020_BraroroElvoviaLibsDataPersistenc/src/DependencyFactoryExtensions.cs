/*
 * Sets up SQLite persistence for named connections on a dependency factory. Each connection gets
 * its own DbContextFactory bound to a distinct context type, chosen by how many connections were
 * configured before it. That factory is registered as a named instance, and then the caller's
 * callback configures it. Only the first connection also registers the configuration section.
 */
using Braroro.Elvovia.Libs.DataPersistence.SQLite.Context;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite
{
  public static class DependencyFactoryExtensions
  {

    /// <summary>
    /// This set is static, so it is shared by every dependency factory in the process. It is
    /// guarded by locking on itself.
    /// </summary>
    private static readonly HashSet<string> connections = new HashSet<string>();

    public static IDbContextFactory UseDataPersistenceSQLite(this IDependencyFactory dependencyFactory, Action<IDbContextFactory> configureServices)
    {
      return UseDataPersistenceSQLite(dependencyFactory, DataPersistenceConfig.DefaultConnectionKey, configureServices);
    }

    public static IDbContextFactory UseDataPersistenceSQLite(this IDependencyFactory dependencyFactory, string connection, Action<IDbContextFactory> configureServices)
    {
      lock (connections)
      {
        if (connections.Contains(connection))
        {
          throw new ArgumentException("Connection " + connection + " is already configured");
        }

        if (connections.Count == 0)
        {
          dependencyFactory.RegisterConfig<IDataPersistenceConfig, DataPersistenceConfig>();
        }

        // The count picks the context type. For example, the first connection gets DbContext0 and
        // the third gets DbContext2, while a seventh throws. This gives each connection its own
        // context type.
        IDbContextFactory res = connections.Count switch
        {
          0 => new DbContextFactory<DbContext0>(dependencyFactory, connection),
          1 => new DbContextFactory<DbContext1>(dependencyFactory, connection),
          2 => new DbContextFactory<DbContext2>(dependencyFactory, connection),
          3 => new DbContextFactory<DbContext3>(dependencyFactory, connection),
          4 => new DbContextFactory<DbContext4>(dependencyFactory, connection),
          5 => new DbContextFactory<DbContext5>(dependencyFactory, connection),
          _ => throw new ArgumentException("Maximun number of connections reached"),
        };
        connections.Add(connection);

        dependencyFactory.RegisterInstance(res, connection);

        // The callback runs while the lock is held, so other threads configuring connections wait
        // until it returns.
        configureServices(res);
        return res;
      }
    }
  }
}
