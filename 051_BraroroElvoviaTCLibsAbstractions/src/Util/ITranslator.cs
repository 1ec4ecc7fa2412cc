/*
 * Single-method contract mapping a culture and key to a string.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public interface ITranslator
    {
        string Translate(string culture, string key);
    }
}
