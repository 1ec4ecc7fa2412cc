/*
 * Declares writing and reading one string value by section and key.
 */
namespace Braroro.Italia.TC.Libs.OmniaTcp
{
    public interface IFileIni
    {
        void IniWriteValue(string section, string key, string value);
        string IniReadValue(string section, string key);
    }
}
