/*
 * Looks up display text for a key in the status map's translations, trying the exact culture, then
 * its lowercased first two characters, then "en", and returns the key itself when none match.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.StatusMap;
using System;

namespace Braroro.Elvovia.TC.Libs.Common.BusinessLogic
{
    public class Translator : ITranslator
    {
        private readonly IStatusMap statusMap;

        public Translator(IStatusMap statusMap)
        {
            this.statusMap = statusMap ?? throw new ArgumentNullException(nameof(statusMap));
        }

        /// <inheritdoc />
        public string Translate(string culture, string key)
        {
            return GetTranslation(culture, key)?.Value ?? key;
        }

        private Translation GetTranslation(string culture, string key)
        {
            // For "de-AT" the lookups are "de-AT", "de", then "en". A culture shorter than two
            // characters skips the middle step.
            return statusMap.Translation.Get(culture.CreateKey(key))
                ?? (culture.Length >= 2 ? statusMap.Translation.Get(culture.Substring(0, 2).ToLower().CreateKey(key)) : null)
                ?? statusMap.Translation.Get("en".CreateKey(key));
        }
    }
}
