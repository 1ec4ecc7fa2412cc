namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.ProfilerManager
{
    using System;
    using System.Linq;
    using Braroro.Elvovia.TC.Libs.DataModels;
    using Braroro.Elvovia.Libs.DependencyInjection;

    /// <summary>
    /// Resolves every registration of a contract whose name starts with the asset type and source.
    /// An empty array means nothing matched.
    /// </summary>
    public static class DependencyResolverExtensions
    {
        internal static IProfileSelect[] GetProfileSelects(this IDependencyFactory dependency, AssetType assetType, DataSourceType dataSourceType)
        {
            // The match is StartsWith on a name with no closing separator, so one source name that
            // is a prefix of another also matches. For example "ShortTermPredicted" matches
            // "ShortTermPredicted2" entries. A new instance is resolved per match, so
            // ShortTermPredicted returns two selects.
            return [.. dependency.Registrations.Where(a => a.RegisteredType.Equals(typeof(IProfileSelect))
                && a.Name.StartsWith($"{assetType}|{dataSourceType}")).Select(a => dependency.Resolve(a.MappedToType) as IProfileSelect)];
        }

        internal static IProfileUpsertMassive[] GetProfileUpsertsMassive(
            this IDependencyFactory dependency,
            AssetType assetType,
            DataSourceType dataSourceType,
            int minutesInterval)
        {
            // The minutes are part of the prefix with no closing separator, so 1 also matches
            // names holding 15.
            return [.. dependency.Registrations.Where(a => a.RegisteredType.Equals(typeof(IProfileUpsertMassive))
                && a.Name.StartsWith($"{assetType}|{dataSourceType}|{minutesInterval}")).Select(a => dependency.Resolve(a.MappedToType) as IProfileUpsertMassive)];
        }

        internal static IConsideredAssetsSelect[] GetConsideredAssetsSelects(this IDependencyFactory dependency, AssetType assetType, DataSourceType dataSourceType)
        {
            return [.. dependency.Registrations.Where(a => a.RegisteredType.Equals(typeof(IConsideredAssetsSelect))
                && a.Name.StartsWith($"{assetType}|{dataSourceType}")).Select(a => dependency.Resolve(a.MappedToType) as IConsideredAssetsSelect)];
        }
    }
}
