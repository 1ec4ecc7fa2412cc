namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    /// <summary>
    /// Values are distinct powers of two, so sources can be combined bitwise; no member is 1 and
    /// none stands for zero.
    /// </summary>
    public enum DataSourceMask
    {
        /// <summary>
        /// dati non reali - solo previsionali
        /// </summary>
        MisuraIndiretta = 2,
        /// <summary>
        /// Given for Traffic Data
        /// </summary>
        DaCampoTp = 4,
        /// <summary>
        /// dati Given for VMS
        /// </summary>
        DaCampoVms = 8,
        /// <summary>
        /// dati Given for SDM
        /// </summary>
        DaCampoRg = 16,
        /// <summary>
        /// dati Given for UTC
        /// </summary>
        DaCampoUtc = 32,
        /// <summary>
        /// profile (using a smoothing algorithm)
        /// </summary>
        DaProfilo = 64,
        /// <summary>
        /// dati assegnazione da DatiCampoCanale
        /// </summary>
        DaAssegnazione = 128,
        /// <summary>
        /// update from event
        /// </summary>
        ModifSuEvento = 256
    }
}
