/*
 * Holds the DataPersistence configuration section, made of named connection strings and
 * per-repository options, with lookups that fall back to default keys.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite
{
  [ConfigSection("DataPersistence")]
  public class DataPersistenceConfig : IDataPersistenceConfig
  {
    public const string DefaultConnectionKey = "DefaultConnection";
    private const string DefaultOptionsKey = "DefaultOptions";

    public Dictionary<string, string> ConnectionStrings { get; set; }
    public Dictionary<string, RepositoryOptions> RepositoryOptions { get; set; }

    public string GetConectionString(string database)
    {
      // A null database name means DefaultConnection. An unknown name gives null, which leads to
      // the throw below.
      var cnn = ConnectionStrings.GetValueOrDefault(database ?? DefaultConnectionKey);
      if (cnn == null)
      {
        throw new ArgumentException("ConectionString it's not defined for database " + (database ?? DefaultConnectionKey));
      }
      return cnn;
    }

    public IRepositoryOptions GetRepositoryOptions(string repository)
    {
      // The lookup tries the repository's own key, then the DefaultOptions entry, then a new
      // RepositoryOptions, so a null map or a missing key still yields options.
      return this.RepositoryOptions?.GetValueOrDefault(repository) ?? this.RepositoryOptions?.GetValueOrDefault(DefaultOptionsKey) ?? new RepositoryOptions();
    }
  }
}
