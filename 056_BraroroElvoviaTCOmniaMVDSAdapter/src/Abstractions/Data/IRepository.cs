using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Abstractions.Data
{
  /// <summary>
  /// One table of the MVDS database.
  /// </summary>
  public interface IRepository<TEntity> where TEntity : class
  {
    void InsertRange(IEnumerable<TEntity> entities);
  }
}
