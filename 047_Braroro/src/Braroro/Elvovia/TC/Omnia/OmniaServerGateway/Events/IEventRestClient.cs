/*
 * Contract for an event client that sends, closes, reads and adds attachments to events, mixing
 * asynchronous batch calls with synchronous single-event reads and a DatexII string export.
 */
using OmniaServer.DataLayer.V4.Events;
using OmniaServer.DataLayer.V5.Events;
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events.DataModel;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events
{
    public interface IEventRestClient
    {
        /// <summary>
        /// A whole batch goes out in one call, with one trusted flag for all of it.
        /// </summary>
        Task<EvtRequestReport[]> SendAsync(Event[] events, bool trusted);
        Task<bool[]> CloseAsync(IEnumerable<EventTerminateOrCloseRequest> reqs);
        Event Get(string eventCode);
        Task<List<Event>> GetAllAsync();
        string GetAllDatexII();
        Task<AddAttachmentsResult> AddAttachmentAsync(AddAttachmentsRequest req);
    }
}
