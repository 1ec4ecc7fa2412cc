/*
 * Fills culture-dependent fields on user-interface values that the mapping resolver produced
 * without them. Descriptions come from the injected translator, looked up by a key built from a
 * fixed prefix and the value's Code. Date-times get a formatted string for the culture.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.DataModels.UserInterface;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UserInterface
{
    public class UserInterfaceCultureResolver : IUserInterfaceCultureResolver
    {
        #region private fields

        private readonly ITranslator translator;

        /// <summary>
        /// Separate prefixes keep asset-type and status keys apart when both kinds share the same
        /// code.
        /// </summary>
        private const string AssetTypePrefix = "AssetType";

        private const string DiagnosticStatusPrefix = "DiagnosticStatus";

        #endregion

        #region constructor

        public UserInterfaceCultureResolver(ITranslator translator)
        {
            this.translator = translator ?? throw new ArgumentNullException(nameof(translator));
        }

        #endregion

        #region public methods

        public TypeUI TranslateAssetType(TypeUI type, string culture)
        {
            // Sets Desc on the given value and returns that same argument, so callers can chain
            // the call.
            type.Desc = translator.Translate(culture, StringExtensions.CreateKey(AssetTypePrefix, type.Code));
            return type;
        }

        public StatusUI TranslateDiagnosticStatus(StatusUI status, string culture)
        {
            status.Desc = GetTranslation(culture, StringExtensions.CreateKey(DiagnosticStatusPrefix, status.Code));
            return status;
        }

        private string GetTranslation(string culture, string key)
        {
            return translator.Translate(culture, key);
        }

        public DateTimeUI FormatDateTime(DateTimeUI datetime, string culture)
        {
            // Formatted is still blank after MapDateTime; this fills it from Value for the
            // requested culture.
            datetime.Formatted = DateTimeExtensions.ToStringLanguage(datetime.Value, culture);
            return datetime;
        }

        #endregion
    }
}
