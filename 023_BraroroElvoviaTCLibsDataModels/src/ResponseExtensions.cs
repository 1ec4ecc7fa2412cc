/*
 * Fluent setters that mark an existing Response as a client error or a success and return the same
 * instance, so they can be chained after construction.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public static class ResponseExtensions
    {
        public static Response AsClientError(this Response value, string message = null)
        {
            value.Status = ResponseStatusType.ClientError;
            value.Message = message;

            return value;
        }

        /// <summary>
        /// Content is overwritten even when the argument is left at null, and the message defaults
        /// to OK.
        /// </summary>
        public static Response AsSuccess(this Response value, object content = null, string message = "OK")
        {
            value.Status = ResponseStatusType.Success;
            value.Content = content;
            value.Message = message;

            return value;
        }
    }
}
