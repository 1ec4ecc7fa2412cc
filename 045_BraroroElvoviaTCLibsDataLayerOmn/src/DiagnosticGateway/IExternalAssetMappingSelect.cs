using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DiagnosticGateway
{
    /// <summary>
    /// Returns the asset mappings for a diagnostic gateway type as one string.
    /// </summary>
    interface IExternalAssetMappingSelect
    {
        /// <summary>
        ///     Diagnostic gateway asset type.
        /// </summary>
        string Type { get; set; }

        /// <summary>
        ///     Get asset mappings.
        /// </summary>
        string Execute();
    }
}
