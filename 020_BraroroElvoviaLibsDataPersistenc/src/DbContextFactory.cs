/*
 * Builds EF Core contexts for one named connection and registers repositories that use it.
 * RegisterRepository returns an EntityModelBuilder, whose calls add model actions to this factory.
 * It also registers a singleton lambda that runs when the repository is first resolved: it reads
 * the options, picks a plain or buffered repository and starts one timer per cleaner. GetContext
 * gives a new TContext a copy of all collected model actions and the lazily resolved connection
 * string, then makes sure the database exists. Disposing stops the cleaner timers.
 */
using Microsoft.EntityFrameworkCore;
using Braroro.Elvovia.Libs.DataPersistence.SQLite.Context;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.DataPersistence;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite
{
  internal class DbContextFactory<TContext> : IDbContextFactory where TContext : DbContext0, IDisposable, new()
  {
    private readonly IDependencyFactory dependencyFactory;

    private readonly string connectionKey;
    private string connectionString;

    /// <summary>
    /// The connection string is read from configuration on first use and then cached, so the config
    /// need not be resolvable when the factory is built.
    /// </summary>
    private string ConnectionString => connectionString ??= dependencyFactory.Resolve<IDataPersistenceConfig>().GetConectionString(connectionKey);

    /// <summary>
    /// Each new context receives a copy of this list taken at the moment it is created.
    /// </summary>
    private readonly List<Action<ModelBuilder>> modelCreators = new List<Action<ModelBuilder>>();

    private readonly ConcurrentBag<ITimer> cleanTimers = new ConcurrentBag<ITimer>();
    private readonly object lockObj = new object();

    public DbContextFactory(IDependencyFactory dependencyFactory, string connectionKey)
    {
      this.dependencyFactory = dependencyFactory ?? throw new ArgumentNullException(nameof(dependencyFactory));
      this.connectionKey = connectionKey ?? throw new ArgumentNullException(nameof(connectionKey));
    }

    public IEntityModelBuilder<TEntity> RegisterRepository<TEntity>(string tableName = null, string optionsKey = null) where TEntity : class
    {
      var builder = new EntityModelBuilder<TEntity>(this, tableName);


      dependencyFactory.RegisterTypeAsSingleton<IRepository<TEntity>>((type, mappedTo, name, parameters) =>
      {
        // This runs at first resolution, not at registration. With no explicit key, the entity
        // type name selects the options entry.
        optionsKey ??= typeof(TEntity).Name;
        var options = (dependencyFactory.Resolve<IDataPersistenceConfig>() ?? throw new ArgumentException("Data persistence configuration not found")).GetRepositoryOptions(optionsKey)
          ?? throw new ArgumentException("Unable to resolver persistence options for " + optionsKey);

        var timerFact = dependencyFactory.Resolve<ITimerFactory>();

        // A BufferSize of zero or less gives a direct Repository. Anything larger gives a
        // RepositoryBuffer built with the timer factory and the options.
        var repo = options.BufferSize <= 0
          ? new Repository<TEntity>(this)
          : new RepositoryBuffer<TEntity>(this, timerFact, options);

        foreach (var (expresion, timerOptions) in builder.CleanActions)
        {
          // Each cleaner gets its own started timer. Its callback calls the expression factory
          // again and extracts the matching rows. A cleaner without its own timer options uses the
          // repository's CleanTimer. The timers are kept so that Dispose can stop them.
          cleanTimers.Add(timerFact.CreateInstance((state) => repo.Extract(expresion()), null, timerOptions ?? options.CleanTimer).Start());
        }

        return repo;
      });

      return builder;
    }

    void IDbContextFactory.AddModelBuilder(Action<ModelBuilder> builder)
    {
      modelCreators.Add(builder);
    }

    IDbContext IDbContextFactory.GetContext()
    {
       var cnn = new TContext
      {
        Builders = modelCreators.ToArray(),
        ConnectionString = ConnectionString
      };

      // Calls to EnsureCreated are serialised per factory so that concurrent contexts do not both
      // create the schema. It returns true only when it actually created the database.
      lock (lockObj)
      {
        if (cnn.Database.EnsureCreated())
        {
          Logger.Info("Created database " + connectionKey);
        }
      }

      return cnn;
    }

    // Protected implementation of Dispose pattern.
    protected virtual void Dispose(bool disposing)
    {
      // Reached from both Dispose and the finalizer. The bag is cleared afterwards, so a second
      // call finds no timers to dispose.
      foreach (var timer in cleanTimers)
      {
        timer.Dispose();
      }
      cleanTimers.Clear();
    }

    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    ~DbContextFactory()
    {
      Dispose(false);
    }
  }
}
