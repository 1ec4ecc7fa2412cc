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
            // The match requires the whole source name, either ending the name or followed by a
            // separator, so "ShortTermPredicted" does not match "ShortTermPredicted2" entries.
            // A new instance is resolved per match.
            return [.. dependency.Registrations.Where(a => a.RegisteredType.Equals(typeof(IProfileSelect))
                && (a.Name == $"{assetType}|{dataSourceType}" || a.Name.StartsWith($"{assetType}|{dataSourceType}|"))).Select(a => dependency.Resolve(a.MappedToType) as IProfileSelect)];
        }

        internal static IProfileUpsertMassive[] GetProfileUpsertsMassive(
            this IDependencyFactory dependency,
            AssetType assetType,
            DataSourceType dataSourceType,
            int minutesInterval)
        {
            // The minutes must match whole, either ending the name or followed by a separator,
            // so 1 does not match names holding 15.
            return [.. dependency.Registrations.Where(a => a.RegisteredType.Equals(typeof(IProfileUpsertMassive))
                && (a.Name == $"{assetType}|{dataSourceType}|{minutesInterval}" || a.Name.StartsWith($"{assetType}|{dataSourceType}|{minutesInterval}|"))).Select(a => dependency.Resolve(a.MappedToType) as IProfileUpsertMassive)];
        }

        internal static IConsideredAssetsSelect[] GetConsideredAssetsSelects(this IDependencyFactory dependency, AssetType assetType, DataSourceType dataSourceType)
        {
            return [.. dependency.Registrations.Where(a => a.RegisteredType.Equals(typeof(IConsideredAssetsSelect))
                && a.Name.StartsWith($"{assetType}|{dataSourceType}")).Select(a => dependency.Resolve(a.MappedToType) as IConsideredAssetsSelect)];
        }
    }
}
