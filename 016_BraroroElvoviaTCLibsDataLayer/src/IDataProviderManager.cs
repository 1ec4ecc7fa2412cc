/*
 * Hands out arrays of providers of a requested type, with overloads taking an asset uid, asset
 * type or measurement type; ActionPointAgent uses the parameterless form.
 */
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer
{
    public interface IDataProviderManager
    {
        T[] GetProviders<T>() where T : class;

        T2[] GetProviders<T1, T2>() where T1 : class
                      where T2 : class;

        T[] GetProviders<T>(string assetUid) where T : class;

        T[] GetProviders<T>(AssetType assetType) where T : class;

        T[] GetProviders<T>(MeasurementType measurementType) where T : class;
    }
}
