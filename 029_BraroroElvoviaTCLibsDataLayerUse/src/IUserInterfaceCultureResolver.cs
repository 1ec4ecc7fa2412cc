/*
 * Contract for filling culture-specific text on user-interface values: translated descriptions for
 * asset types and diagnostic statuses, and formatted date-times.
 */
using Braroro.Elvovia.TC.Libs.DataModels.UserInterface;

namespace Braroro.Elvovia.TC.Libs.DataLayer.UserInterface
{
    public interface IUserInterfaceCultureResolver
    {
        TypeUI TranslateAssetType(TypeUI type, string culture);
        StatusUI TranslateDiagnosticStatus(StatusUI status, string culture);
        DateTimeUI FormatDateTime(DateTimeUI datetime, string culture);
    }
}
