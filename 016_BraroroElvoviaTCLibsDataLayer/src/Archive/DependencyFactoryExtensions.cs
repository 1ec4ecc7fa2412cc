/*
 * Registers asset providers under structured names and resolves them back by asset type or by
 * category. RegisterAssetProvider encodes the type, an order and the implementing class into the
 * registration name. GetAssetProviders(AssetType) parses that name to filter and sort. The
 * category and generic overloads build on those lookups or on resolving every IAssetProvider.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Archive
{
  public static class DependencyFactoryExtensions
  {
    public static IDependencyFactory RegisterAssetProvider<T>(this IDependencyFactory dependencyFactory, AssetType assetType, int order) where T : class, IAssetProvider
    {
      // Example: RegisterAssetProvider<X>(AssetType.Vehicle, 2) is named "Vehicle|2|" followed by
      // X's full name. The middle field is the sort key read back by GetAssetProviders.
      dependencyFactory.RegisterType<IAssetProvider, T>($"{assetType}|{order}|{typeof(T).FullName}");
      return dependencyFactory;
    }

    internal static IDependencyFactory GetAssetProviders<T>(this IDependencyFactory dependencyFactory,
                AssetCategoryType assetCategory) where T : class, IAssetProvider
    {
      // Registers T under a name made of the category and T's full name, with no '|' order field.
      dependencyFactory.RegisterType<IAssetProvider, T>($"{assetCategory}.{typeof(T).FullName}");
      return dependencyFactory;
    }

    internal static IAssetProvider[] GetAssetProviders(this IDependencyResolver dependency, AssetType assetType)
    {
      // Matching is by name prefix, so every registration whose name begins with the asset type's
      // text is included. Matches are sorted by the integer after the first '|' and resolved by
      // their concrete type.
      var list = dependency.Registrations.Where(a => a.RegisteredType.Equals(typeof(IAssetProvider)) && a.Name.StartsWith($"{assetType}"))
          .OrderBy(a => int.Parse(a.Name.Split('|')[1]))
          .Select(a => dependency.Resolve(a.MappedToType) as IAssetProvider)
          .NotNullOrEmpty($"Asset Provider not found for {assetType}");
      return list.ToArray();
    }

    internal static IAssetProvider[] GetAssetProviders(this IDependencyResolver dependency, AssetCategoryType categoryType, AssetType assetType)
    {
      // Diagnostica overrides the asset type: its providers are looked up under
      // AssetType.DiagnosticStatus.
      if (categoryType == AssetCategoryType.Diagnostica)
      {
        return dependency.GetAssetProviders(AssetType.DiagnosticStatus);
      }
      return dependency.GetAssetProviders(assetType);
    }

    internal static IAssetProvider[] GetAssetProviders(this IDependencyResolver dependency, AssetCategoryType categoryType, System.Collections.Generic.IEnumerable<AssetType> assetTypes)
    {
      // Undefined and System give null rather than an empty array.
      if (categoryType == AssetCategoryType.Undefined || categoryType == AssetCategoryType.System)
      {
        return null;
      }
      if (categoryType == AssetCategoryType.Diagnostica)
      {
        return dependency.GetAssetProviders(AssetType.DiagnosticStatus);
      }
      // When no asset types are given, every registered IAssetProvider is returned, not only those
      // of one type.
      if (assetTypes == null || assetTypes.Count() == 0)
      {
        var allProviders= dependency.ResolveAll<IAssetProvider>();
        var list = allProviders.NotNullOrEmpty(() => "No providers found for '" + typeof(IAssetProvider).FullName + "'").ToList();
        return list.ToArray();
      }

      var ret = new System.Collections.Generic.List<IAssetProvider>();
      // Providers are appended type by type in the order given, so a type listed twice adds its
      // providers twice.
      foreach (var assetType in assetTypes)
      {
        ret.AddRange(dependency.GetAssetProviders(assetType));
      }
      return ret.ToArray();
    }

    internal static IAssetProvider[] GetAssetProviders(this IDependencyResolver dependency)
    {
      var list = dependency.ResolveAll<IAssetProvider>()
          .NotNullOrEmpty(() => "No providers found for '" + typeof(IAssetProvider).FullName + "'")
          .ToList();
      return list.ToArray();
    }

    internal static T[] GetAssetProviders<T>(this IDependencyResolver dependency) where T : class
    {
      // Keeps only the providers that also implement T, in resolution order. The result is empty
      // when none does.
      return dependency.GetAssetProviders().Where(a=>a is T).Cast<T>().ToArray();
    }

    internal static T[] GetAssetProviders<T>(this IDependencyResolver dependency, AssetType assetType) where T : class
    {
      return dependency.GetAssetProviders(assetType).Where(a => a is T).Cast<T>().ToArray();
    }
  }
}
