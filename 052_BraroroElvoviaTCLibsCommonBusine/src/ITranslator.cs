namespace Braroro.Elvovia.TC.Libs.Common.BusinessLogic
{
    /// <summary>
    /// Lookup contract returning display text per culture, with the key itself as fallback.
    /// </summary>
    public interface ITranslator
    {
        /// <summary> Translates the key for the given culture. </summary>
        /// <param name="culture">  The culture. </param>
        /// <param name="key">  The key. </param>
        /// <returns>   The translated text, or the key if no translation exists. </returns>
        string Translate(string culture, string key);
    }
}
