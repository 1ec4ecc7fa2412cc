/*
 * Error kinds for adding an attachment: event not found, event terminated, or a generic error.
 */
namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events
{
    public enum AddAttachmentResultErrorsDto
    {
        EventNotFound,
        EventTerminated,
        GenericError
    }
}
