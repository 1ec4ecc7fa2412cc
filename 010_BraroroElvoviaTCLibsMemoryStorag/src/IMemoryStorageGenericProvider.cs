/*
 * A store keyed by string id, in which the type argument of each call selects the entity type.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.MemoryStorage
{
    public interface IMemoryStorageGenericProvider
    {
        IList<T> GetAll<T>();

        T Get<T>(string id);

        void Set<T>(string id, T entity);

        void Delete<T>(string id);

        long Count<T>();
    }
}
