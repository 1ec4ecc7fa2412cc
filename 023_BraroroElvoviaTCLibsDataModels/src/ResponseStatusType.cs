/*
 * Response outcomes, with Unknown at 0, then Success 1, ServerError 2 and ClientError 3.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public enum ResponseStatusType
    {
        Unknown = 0,
        Success,
        ServerError,
        ClientError
    }
}
