/*
 * Looks up display text for a culture and key in the status map's translations. When no
 * translation is found, it returns the key itself.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;

namespace Braroro.Elvovia.TC.Libs.StatusMap.Utils
{
    public class Translator : ITranslator
    {
        private readonly IStatusMap statusMap;

        public Translator(IStatusMap statusMap)
        {
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
        }

        public string Translate(string culture, string key)
        {
            return GetTranslation(culture, key)?.Value ?? key;
        }

        /// <summary>
        /// Tries the full culture, then its first two letters lowercased, then "en". For example,
        /// "de-AT" tries "de-AT", then "de", then "en". The culture needs at least two characters
        /// when the first lookup misses.
        /// </summary>
        private DataModels.Translation GetTranslation(string culture, string key)
        {
            return statusMap.Translation.Get(StringExtensions.CreateKey(culture, key))
                ?? statusMap.Translation.Get(StringExtensions.CreateKey(culture.Substring(0, 2).ToLower(), key))
                ?? statusMap.Translation.Get(StringExtensions.CreateKey("en", key));
        }
    }
}
