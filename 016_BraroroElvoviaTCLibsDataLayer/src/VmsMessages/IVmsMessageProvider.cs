/*
 * Declares the same VMS message operations as IVmsMessageAgent. It covers expiration info, message
 * and detail reads, fonts, font character decoders, inserts, updates and queueing a panel status.
 * The message, detail and update overloads grow by adding a VmsMessageSourceType, a
 * VmsMessageCommandType or both after the VmsMessageType. Inserts and updates report success as a
 * bool.
 */
using System.Collections.Generic;
using System.Data;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.VmsMessages
{
    public interface IVmsMessageProvider
    {
        IReadOnlyList<MessageExpirationInfo> SelectMessageExpirationInfos();

        /// <summary>
        /// Each read has a plain form keyed by message type and parameters, and a form that also
        /// takes a source type. SelectDetail follows the same pattern.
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

        bool Insert(VmsMessageType vmsMessageType, VmsMessage value);

        bool Insert(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessage value);

        bool InsertDetail(VmsMessageType vmsMessageType, VmsMessageDetail value);

        bool InsertDetail(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessageDetail value);

        /// <summary>
        /// This write returns a DataTable instead of a bool. A caller gets rows back from queueing
        /// a panel status rather than a success flag.
        /// </summary>
        DataTable InsertMessageInVuQueue(PanelStatus value);

        /// <summary>
        /// These four overloads are chosen by the extra enum arguments: none, a source type, a
        /// command type, or a source type followed by a command type.
        /// </summary>
        bool Update(VmsMessageType vmsMessageType, VmsMessage value);

        bool Update(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessage value);

        bool Update(VmsMessageType vmsMessageType, VmsMessageCommandType vmsMessageCommandType, VmsMessage value);

        bool Update(VmsMessageType vmsMessageType, VmsMessageSourceType vmsMessageSourceType, VmsMessageCommandType vmsMessageCommandType, 
            VmsMessage value);
    }
}
