/*
 * Result of processing one SREM: the message 78 requests to send to Utopia and the SSEM that
 * answers the vehicle. The request sequence must not be null, though it may be empty, while the
 * SSEM is stored without a check. Private setters keep both fixed after construction.
 */
using System;
using System.Collections.Generic;
using Braroro.Ccam.Etsi.Ts103;
using Braroro.Elvovia.TC.Omnia.SremManager.UtopiaMessages;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public class SremProcessingResult
    {
        public SremProcessingResult(
            IEnumerable<Message78BusPriorityRequest> message78BusPriorityRequests,
            SSEM ssem)
        {
            Message78BusPriorityRequests =
                message78BusPriorityRequests ?? throw new ArgumentNullException(nameof(message78BusPriorityRequests));
            SSEM = ssem;
        }

        public IEnumerable<Message78BusPriorityRequest> Message78BusPriorityRequests { get; private set; }

        public SSEM SSEM { get; private set; }
    }
}
