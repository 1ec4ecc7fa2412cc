using Braroro.Elvovia.TC.Libs.MemoryStorage;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;
using Braroro.Elvovia.TC.Libs.DataModels.AssetAssociation;
using Braroro.Elvovia.TC.Libs.DataModels.UserInterface;


namespace Braroro.Elvovia.TC.Libs.StatusMap
{
    /// <summary>
    /// Public interface for the StatusMap library
    /// </summary>
    public interface IStatusMap
    {
        /// <summary>
        /// Typed stores for each cached entity kind; each should match what GetProvider returns for
        /// the same type.
        /// </summary>
        IMemoryStorageTypedProvider<Alarm> Alarm { get; }

        IMemoryStorageTypedProvider<Asset> Asset { get; }

        IMemoryStorageTypedProvider<DiagnosticStatus> DiagnosticStatus { get; }

        IMemoryStorageTypedProvider<Arc> Arc { get; }

        IMemoryStorageTypedProvider<ArcGeometry> ArcGeometry { get; }

        IMemoryStorageTypedProvider<Node> Node { get; }

        IMemoryStorageTypedProvider<DiagnosticStatusUI> DiagnosticStatusUI { get; }

        IMemoryStorageTypedProvider<Translation> Translation { get; }

        IMemoryStorageTypedProvider<LogicalNode> LogicalNode { get; }

        IMemoryStorageTypedProvider<Path> Path { get; }

        IMemoryStorageTypedProvider<DetectionUnitLogicalNode> DetectionUnitLogicalNode { get; }

        /// <summary>
        /// Last detection status of each detection unit, per source system
        /// </summary>
        IDetectionUnitStatusTypeProvider DetectionUnitStatusType { get; }

        /// <summary>
        /// Used to get all the providers created at runtime to the respective
        /// typed provider
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <returns></returns>
        IMemoryStorageTypedProvider<TEntity> GetProvider<TEntity>();

        /// <summary>
        /// To activate syncronization
        /// </summary>
        void Start();

        /// <summary>
        /// Clear all the entities
        /// </summary>
        void Clear();

        /// <summary>
        /// Lock the statusmap for reading.
        /// </summary>
        void Lock();

        /// <summary>
        /// Releases the status map after a lock operation
        /// </summary>
        void Unlock();
    }
}
