namespace Braroro.Elvovia.TC.Libs.OmniaTcp.Utils
{
    /// <summary>
    /// Reads and writes key values grouped by section in a configuration file.
    /// </summary>
    internal interface IIniReader
    {
        /// <summary>Scrive un valore all'interno del file.</summary>
        /// <param name="key">Chiave per cui verrà impostato il valore.</param>
        /// <param name="section">Sezione in cui si trova la chiave.</param>
        /// <param name="value">Valore da impostare.</param>
        void WriteValue(string section, string key, string value);

        /// <summary>Legge un valore dal file.</summary>
        /// <param name="key">Valore della chiave</param>
        /// <returns>Valore trovato nel file per la chiave indicata.</returns>
        string GetValue(string key);

        /// <summary>
        /// Reads a key within the given section.
        /// </summary>
        string GetValue(string key, string section);

        /// <summary>
        /// Returns the given default when the key is not found.
        /// </summary>
        string GetValue(string key, string section, string @default);

        /// <summary>Legge i nomi di tutte le chiavi presenti nella sezione.</summary>
        string[] GetKeys(string section);

        /// <summary>
        /// Lists all section names in the file.
        /// </summary>
        string[] GetSections();
    }
}
