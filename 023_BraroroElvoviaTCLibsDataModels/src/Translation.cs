/*
 * Localized text entry. Uid is recomputed from Culture and Key through StringExtensions.CreateKey
 * on every read, so it follows any change to either field.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    [Serializable]
    public class Translation
    {
        public string Culture { get; set; }

        public string Key { get; set; }

        public string Value { get; set; }

        public string Uid => global::Braroro.Elvovia.TC.Libs.Abstractions.Extensions.StringExtensions.CreateKey(this.Culture, this.Key);
    }
}
