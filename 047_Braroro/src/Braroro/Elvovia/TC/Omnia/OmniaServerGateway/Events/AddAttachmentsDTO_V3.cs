/*
 * Data shapes for adding attachments to an item identified by a Uuid: the request carries the
 * attachments and an optional user id, and the result gathers errors.
 */
using System.Collections.Generic;
using System.Linq;

using OmniaServer.DataLayer.V3.Events;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events
{
    public class AddAttachmentsResult
    {
        /// <summary>
        /// Success means the error list is empty, so a fresh result reports success.
        /// </summary>
        public bool IsSuccess => !ErrorCodes.Any();
        public List<AddAttachmentResultErrorsDto> ErrorCodes { get; set; } = new List<AddAttachmentResultErrorsDto>();
    }


    public class AddAttachmentsRequest
    {
        public string Uuid { get; set; }
        public IEnumerable<Attachment> Attachments { get; set; }
        public int? UserId { get; set; }
    }
}
