namespace Braroro.Elvovia.TC.Libs.StatusMap.Config
{
    /// <summary>
    /// Public interface to the Status Map Configuration <see cref="IStatusMapConfig"/>
    /// </summary>
    public interface IStatusMapConfig
    {
        /// <summary>
        /// Gets the provider statically configured <see cref="IStatusMapConfig"/>.
        /// </summary>
        /// <param name="provider">the fully qualified typename identifiing the provider.</param>
        /// <returns></returns>
        ProviderProperties Get(string provider);
    }
}
