namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Represents an <see cref="AssetCategory"/>
    /// </summary>
    public enum AssetCategoryType
    {
        /// <summary>
        /// Not used
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// Values are fixed numbers, so do not renumber existing members.
        /// </summary>
        Generic = 1,
        System = 2,
        Asset = 3,

        // Members used by the data layers and adapters (appended, so earlier values stay the same).
        Device,
        Diagnostica,
        Undefined
    }
}
