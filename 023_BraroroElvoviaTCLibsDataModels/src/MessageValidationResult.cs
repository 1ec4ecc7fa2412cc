/*
 * Outcome codes for message validation. Only Valid is 0, and each failure has its own value.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum MessageValidationResult
    {
        Valid = 0,
        NullContainer = 1,
        NullHeader = 2,
        NullBody = 3,
        UnsupportedBodyType = 4
    }
}
