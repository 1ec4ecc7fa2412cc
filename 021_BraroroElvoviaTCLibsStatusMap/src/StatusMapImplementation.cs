/*
 * Keeps the status map's entity types in memory on top of one shared storage database. Each entity
 * type has a typed provider that is created the first time its property is read. Creation uses the
 * provider settings configured under that property's name, a primary-key selector and any extra
 * indexes. Creation is double-checked: the property returns the cached field, and the Get…Provider
 * method checks it again inside one lock, so concurrent first reads yield a single provider. Lock,
 * Unlock, Start and Clear act on the whole database. GetProvider finds a provider by entity type
 * through reflection over these properties.
 */
using System;
using System.Linq;
using System.Reflection;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.StatusMap.Config;

namespace Braroro.Elvovia.TC.Libs.StatusMap
{
    public sealed class StatusMapImplementation : IStatusMap
    {
        private readonly IMemoryStorageDatabase storageDatabase;
        private readonly IStatusMapConfig config;
        /// <summary>
        /// Shared by all provider factories, so creating different providers is serialized too, not
        /// only repeated creation of the same one.
        /// </summary>
        private readonly object lockObj = new object();

        private IMemoryStorageTypedProvider<DataModels.Translation>                       translation;
        private IMemoryStorageTypedProvider<DataModels.UserInterface.DiagnosticStatusUI> diagnosticStatusUI;
        private IMemoryStorageTypedProvider<DataModels.Topology.Arc>                      arc;
        private IMemoryStorageTypedProvider<DataModels.Topology.ArcGeometry>              arcGeometry;
        private IMemoryStorageTypedProvider<DataModels.Topology.Node>                      node;
        private IMemoryStorageTypedProvider<DataModels.Alarm>                              alarm;
        private IMemoryStorageTypedProvider<DataModels.DiagnosticStatus>                 diagnosticStatus;
        private IMemoryStorageTypedProvider<DataModels.Asset>                            asset;
        private IMemoryStorageTypedProvider<DataModels.Topology.LogicalNode>               logicalNode;
        private IMemoryStorageTypedProvider<DataModels.Topology.Path>                      path;
        private IMemoryStorageTypedProvider<DataModels.AssetAssociation.DetectionUnitLogicalNode> detectionUnitLogicalNode;
        private readonly IDetectionUnitStatusTypeProvider detectionUnitStatusType;

        public StatusMapImplementation(IMemoryStorageDatabase storageDatabase, IStatusMapConfig config, IMemoryStorageGenericProvider genericProvider)
        {
            // Built eagerly from the generic provider, unlike the typed providers, which are
            // created lazily.
            this.detectionUnitStatusType = new DetectionUnitStatusTypeProvider(genericProvider);
            this.storageDatabase    = storageDatabase ?? throw new ArgumentNullException(nameof(storageDatabase));
            this.config             = config ?? throw new ArgumentNullException(nameof(config));
        }

        /// <summary>
        /// Each property returns its cached provider or builds it. The first read creates the
        /// provider together with its indexes in the database.
        /// </summary>
        public IMemoryStorageTypedProvider<DataModels.Alarm>   Alarm                   => alarm ?? (alarm = GetAlarmProvider());
        public IMemoryStorageTypedProvider<DataModels.Asset> Asset                     => asset ?? (asset = GetAssetProvider());
        public IMemoryStorageTypedProvider<DataModels.DiagnosticStatus> DiagnosticStatus => diagnosticStatus ?? (diagnosticStatus = GetDiagnosticStatusProvider());
        public IMemoryStorageTypedProvider<DataModels.Topology.Arc>                Arc         => arc ?? (arc = GetArcProvider());
        public IMemoryStorageTypedProvider<DataModels.Topology.ArcGeometry>        ArcGeometry => arcGeometry ?? (arcGeometry = GetArcGeometryProvider());
        public IMemoryStorageTypedProvider<DataModels.Topology.Node>               Node        => node ?? (node = GetNodeProvider());
        public IMemoryStorageTypedProvider<DataModels.UserInterface.DiagnosticStatusUI> DiagnosticStatusUI => diagnosticStatusUI ?? (diagnosticStatusUI = GetDiagnosticStatusUIProvider());
        public IMemoryStorageTypedProvider<DataModels.Translation>           Translation => translation ?? (translation = GetTranslationProvider());
        public IMemoryStorageTypedProvider<DataModels.Topology.LogicalNode>        LogicalNode => logicalNode ?? (logicalNode = GetLogicalNodeProvider());
        public IMemoryStorageTypedProvider<DataModels.Topology.Path>               Path        => path ?? (path = GetPathProvider());
        public IMemoryStorageTypedProvider<DataModels.AssetAssociation.DetectionUnitLogicalNode> DetectionUnitLogicalNode => detectionUnitLogicalNode ?? (detectionUnitLogicalNode = GetDetectionUnitLogicalNodeProvider());
        public IDetectionUnitStatusTypeProvider DetectionUnitStatusType => detectionUnitStatusType;

        /// <summary>
        /// Lock and Unlock call the database first and log afterwards, so the log line appears only
        /// if the database call returns without throwing.
        /// </summary>
        public void Lock()
        {
            storageDatabase.Lock();
            Logger.Info("Status Map is locked");
        }

        public void Unlock()
        {
            storageDatabase.Unlock();
            Logger.Info("Status Map is unlocked");
        }

        public void Start()
        {
            storageDatabase.Start();
        }

        /// <summary>
        /// Clears through the database. The cached provider fields are kept, so later reads reuse
        /// the same provider objects.
        /// </summary>
        public void Clear()
        {
            storageDatabase.Clear();
        }

        /// <summary>
        /// Reads the first public property whose type is generic with TEntity as its first type
        /// argument; reading it creates the provider if needed. For example,
        /// GetProvider&lt;DataModels.Asset&gt;() returns the Asset property's provider. It returns
        /// null when no property matches. The IsGenericType check skips the non-generic
        /// DetectionUnitStatusType property.
        /// </summary>
        public IMemoryStorageTypedProvider<TEntity> GetProvider<TEntity>() =>
            GetType().GetProperties().FirstOrDefault(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericArguments()[0].Equals(typeof(TEntity))) is PropertyInfo info
                ? info.GetValue(this) as IMemoryStorageTypedProvider<TEntity> : null;

        private IMemoryStorageTypedProvider<DataModels.Alarm> GetAlarmProvider()
        {
            lock (lockObj)
            {
                // config.Get(nameof(Alarm)) looks up the entry named after the property, here
                // "Alarm", and every factory below does the same, so renaming a property changes
                // which configured entry applies. Alarms are keyed by lowercased Uid, so Uids that
                // differ only in case share one key. The AssociatedAsset index lets alarms be
                // found by asset.
                return alarm ?? (alarm = storageDatabase
                    .CreateProvider<DataModels.Alarm>(config.Get(nameof(Alarm)), x => x.Uid.ToLowerInvariant())
                    .AddSecondaryIndex(nameof(DataModels.Alarm.AssociatedAsset),        x => x.AssociatedAsset));
            }
        }

        private IMemoryStorageTypedProvider<DataModels.Asset> GetAssetProvider()
        {
            lock (lockObj)
            {
                // These indexes serve the asset extension lookups: ExternalKey is unique, and the
                // others group assets. DeviceType is uppercased for its index, and a null
                // DeviceType gives a null index value.
                return asset ?? (asset = storageDatabase
                    .CreateProvider<DataModels.Asset>(config.Get(nameof(Asset)), x => x.Uid.ToLowerInvariant())
                    .AddUniqueIndex(nameof(DataModels.Asset.ExternalKey),           x => x.ExternalKey)
                    .AddSecondaryIndex(nameof(DataModels.Asset.DeviceKey),          x => x.DeviceKey)
                    .AddSecondaryIndex(nameof(DataModels.Asset.SystemKey),          x => x.SystemKey)
                    .AddSecondaryIndex(nameof(DataModels.Asset.DeviceType),         x => x.DeviceType?.ToUpperInvariant())
                    .AddSecondaryIndex(nameof(DataModels.Asset.Type),               x => x.Type));
            }
        }

        private IMemoryStorageTypedProvider<DataModels.DiagnosticStatus> GetDiagnosticStatusProvider()
        {
            lock (lockObj)
            {
                // Keyed by AssociatedAsset instead of a Uid, so statuses for the same asset share
                // one key.
                return diagnosticStatus ?? (diagnosticStatus = storageDatabase
                    .CreateProvider<DataModels.DiagnosticStatus>(config.Get(nameof(DiagnosticStatus)), x => x.AssociatedAsset.ToLowerInvariant()));
            }
        }

        private IMemoryStorageTypedProvider<DataModels.Topology.Arc> GetArcProvider()
        {
            lock (lockObj)
            {
                // The unique ExternalKey index serves the arc extensions Get and TryGet.
                return arc ?? (arc = storageDatabase
                    .CreateProvider<DataModels.Topology.Arc>(config.Get(nameof(Arc)), x => x.Uid.ToLowerInvariant())
                    .AddUniqueIndex(nameof(DataModels.Topology.Arc.ExternalKey), x => x.ExternalKey));
            }
        }
        
        private IMemoryStorageTypedProvider<DataModels.Topology.ArcGeometry> GetArcGeometryProvider()
        {
            lock (lockObj)
            {
                // Keyed by Code.ToString() with no change of case, unlike the providers keyed by
                // Uid.
                return arcGeometry ?? (arcGeometry = storageDatabase
                    .CreateProvider<DataModels.Topology.ArcGeometry>(config.Get(nameof(ArcGeometry)), x => x.Code.ToString()));
            }
        }
        
        private IMemoryStorageTypedProvider<DataModels.Topology.Node> GetNodeProvider()
        {
            lock (lockObj)
            {
                // Uses the same Code-based key as arc geometry and adds no other index.
                return node ?? (node = storageDatabase
                    .CreateProvider<DataModels.Topology.Node>(config.Get(nameof(Node)), x => x.Code.ToString()));
            }
        }

        private IMemoryStorageTypedProvider<DataModels.UserInterface.DiagnosticStatusUI> GetDiagnosticStatusUIProvider()
        {
            lock (lockObj)
            {
                // Keyed by the lowercased Uid of the nested Asset, the same key form the Asset
                // provider uses.
                return diagnosticStatusUI ?? (diagnosticStatusUI = storageDatabase
                    .CreateProvider<DataModels.UserInterface.DiagnosticStatusUI>(config.Get(nameof(DiagnosticStatusUI)), x => x.Asset.Uid.ToLowerInvariant()));
            }
        }

        private IMemoryStorageTypedProvider<DataModels.Translation> GetTranslationProvider()
        {
            lock (lockObj)
            {
                // Keyed by lowercased Uid. Translator reads entries using keys built by
                // StringExtensions.CreateKey.
                return translation ?? (translation = storageDatabase
                    .CreateProvider<DataModels.Translation>(config.Get(nameof(Translation)), x => x.Uid.ToLowerInvariant()));
            }
        }

        private IMemoryStorageTypedProvider<DataModels.Topology.LogicalNode> GetLogicalNodeProvider()
        {
            lock (lockObj)
            {
                return logicalNode ?? (logicalNode = storageDatabase
                    .CreateProvider<DataModels.Topology.LogicalNode>(config.Get(nameof(LogicalNode)), x => x.Uid.ToLowerInvariant()));
            }
        }

        private IMemoryStorageTypedProvider<DataModels.Topology.Path> GetPathProvider()
        {
            lock (lockObj)
            {
                return path ?? (path = storageDatabase
                    .CreateProvider<DataModels.Topology.Path>(config.Get(nameof(Path)), x => x.Uid.ToLowerInvariant()));
            }
        }

        private IMemoryStorageTypedProvider<DataModels.AssetAssociation.DetectionUnitLogicalNode> GetDetectionUnitLogicalNodeProvider()
        {
            lock (lockObj)
            {
                // Keyed by the detection unit's lowercased Uid, so entries for the same detection
                // unit share one key.
                return detectionUnitLogicalNode ?? (detectionUnitLogicalNode = storageDatabase
                    .CreateProvider<DataModels.AssetAssociation.DetectionUnitLogicalNode>(config.Get(nameof(DetectionUnitLogicalNode)), x => x.DetectionUnitUid.ToLowerInvariant()));
            }
        }
    }
}
