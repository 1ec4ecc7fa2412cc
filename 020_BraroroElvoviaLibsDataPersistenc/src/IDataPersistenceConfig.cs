/*
 * Looks up SQLite persistence settings. Connection strings are keyed by database name and
 * repository options by repository name, and there is one single-entry getter for each kind.
 */
using Braroro.Elvovia.Libs.DataPersistence.SQLite.Context;

using System.Collections.Generic;

namespace Braroro.Elvovia.Libs.DataPersistence.SQLite {
   
   public interface IDataPersistenceConfig {
      public Dictionary<string, string> ConnectionStrings { get; }

      public Dictionary<string, RepositoryOptions> RepositoryOptions { get; }

      public string GetConectionString(string database);

      public IRepositoryOptions GetRepositoryOptions(string repository);
   }

}
