/*
 * Wires the Omnia lock data layer. It registers the lock row mappings, the lock provider and each
 * SQL command or query the provider resolves per call.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;
using Braroro.Elvovia.Libs.DependencyInjection;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    internal static class DependencyFactoryExtensions
    {
        internal static IDependencyFactory UseDataLayerLock(this IDependencyFactory dependencyFactory)
        {
            // A singleton mapping config, keyed by its full type name, so that it can sit beside
            // the other IMapperConfig registrations.
            dependencyFactory.RegisterTypeAsSingleton<IMapperConfig, LockMappings>(typeof(LockMappings).FullName);

            // Registered under the name "Omnia", so callers must ask for that name to get this
            // provider.
            dependencyFactory.RegisterType<Braroro.Elvovia.TC.Libs.DataLayer.Lock.ILockProvider, LockProvider>("Omnia");

            // Each command below is registered as a plain type. The provider asks for a new
            // instance on every operation.
            dependencyFactory.RegisterType<IUpdateCommand<LockDto>, UpdateLock>();
            dependencyFactory.RegisterType<IDeleteCommand<LockDto>, DeleteLock>();
            dependencyFactory.RegisterType<IInsertCommand<LockDto>, InsertLock>();
            dependencyFactory.RegisterType<ILockSelect, LockSelect>();
            dependencyFactory.RegisterType<ILockSelectExpiring, LockSelectExpiring>();
            dependencyFactory.RegisterType<IUpdateLockStatus, UpdateLockStatus>();
            dependencyFactory.RegisterType<IDeleteExpiredLock, DeleteExpiredLock>();
            dependencyFactory.RegisterType<ISelectDescriptionController, SelectDescriptionController>();
            return dependencyFactory;
        }
    }
}
