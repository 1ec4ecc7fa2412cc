/*
 * Carries one row of the globalization table, filled from a DataRow by TranslatorMappings and then
 * converted into a Translation.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Translator
{
    using System;

    [Serializable]
    public class TranslationDto
    {
        public string CultureName { get; set; }
        public string ClassName { get; set; }
        public string ResourceName { get; set; }
        public string ResourceValue { get; set; }
        public string Description { get; set; }
        public string Username { get; set; }
        public DateTime LastUpdateTime { get; set; }
    }
}
