/*
 * Declares storage operations for VMS messages, their details, fonts and font character decoders,
 * plus queueing a panel status. Most operations take a VmsMessageType. Their overloads add a
 * VmsMessageSourceType, a VmsMessageCommandType or both, so a caller picks a narrower variant by
 * passing more enum values. Inserts and updates report success as a bool. InsertMessageInVuQueue
 * instead returns an untyped DataTable.
 */
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.VmsMessages
{
    public interface IVmsMessageAgent
    {

        IReadOnlyList<MessageExpirationInfo> SelectMessageExpirationInfos();

        /// <summary>
        /// Select and SelectDetail each come in two forms: with only the message type, and with a
        /// source type as well. Message and detail reads can therefore be narrowed the same way.
        /// </summary>
        IEnumerable<VmsMessage> Select(VmsMessageType vmsMessageType, VmsMessageParameters parameters);

        IEnumerable<VmsMessage> Select(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType,
            VmsMessageParameters parameters);

        IEnumerable<VmsMessageDetail> SelectDetail(VmsMessageType vmsMessageType,
            VmsMessageParameters parameters);

        IEnumerable<VmsMessageDetail> SelectDetail(VmsMessageType vmsMessageType,
            VmsMessageSourceType vmsMessageSourceType, VmsMessageParameters parameters);

        IEnumerable<VmsMessageFont> SelectFont();

        IEnumerable<VmsMessageFontCharDecoder> SelectFontCharDecoder();

        /// <summary>
        /// Insert and InsertDetail follow the same pairing as the reads: with only the message
        /// type, or with a source type added.
        /// </summary>
        bool Insert(VmsMessageType vmsMessageType, VmsMessage value);

        bool Insert(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessage value);

        bool InsertDetail(VmsMessageType vmsMessageType, VmsMessageDetail value);

        bool InsertDetail(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessageDetail value);

        DataTable InsertMessageInVuQueue(PanelStatus panelStatus);

        /// <summary>
        /// Update has four overloads. Each takes the message type, with no extra argument, a source
        /// type, a command type, or a source type followed by a command type.
        /// </summary>
        bool Update(VmsMessageType vmsMessageType, VmsMessage value);

        bool Update(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessage value);

        bool Update(VmsMessageType vmsMessageType, VmsMessageCommandType vmsMessageCommandType, VmsMessage value);

        bool Update(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessageCommandType vmsMessageCommandType, 
            VmsMessage value);
    }
}
