/*
 * Builds the acknowledgement sent back for a command from the raw Omnia feedback bytes.
 * GetInstance reads the command id and a single status byte, and the private GetStatus and public
 * GetStatusMessage helpers turn that same byte into an OK/KO verdict and a readable text.
 * GetStatusMessage is also called by CommandActivationData, so its exception messages use the same
 * wording as these acknowledgements. Any status byte outside the listed Omnia results makes both
 * helpers throw ArgumentException, so GetInstance fails rather than producing a partial
 * acknowledgement.
 */
using System;
using Braroro.Italia.TC.Libs.OmniaTcp.Utils;
using Newtonsoft.Json;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    public class CommandAckData
    {
        /// <summary>
        /// Status is serialized by the StringEnumConverter below, so JSON carries the names "OK" or
        /// "KO" rather than 1 or 0.
        /// </summary>
        public enum CommandAckStatus
        {
            OK = 1,
            KO = 0
        }

        public string CommandID { get; set; }

        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public CommandAckStatus Status { get; set; }

        public string StatusMessage { get; set; }

        /// <summary>
        /// Four results count as success: sent, accepted, not-yet-start-time and sent-by-Omnia.
        /// Every other listed result maps to KO.
        /// </summary>
        private static CommandAckStatus GetStatus(byte status) => status switch
        {
            (byte)OmniaCommandStatus.COMMAND_RESULT_SENT => CommandAckStatus.OK,
            (byte)OmniaCommandStatus.COMMAND_RESULT_ACCEPT => CommandAckStatus.OK,
            (byte)OmniaCommandStatus.COMMAND_RESULT_COMM_ERR => CommandAckStatus.KO,
            (byte)OmniaCommandStatus.COMMAND_RESULT_CMD_INVALID => CommandAckStatus.KO,
            (byte)OmniaCommandStatus.COMMAND_RESULT_CMD_INH => CommandAckStatus.KO,
            (byte)OmniaCommandStatus.COMMAND_RESULT_ID_NOT_FOUND => CommandAckStatus.KO,
            (byte)OmniaCommandStatus.COMMAND_RESULT_NOT_YET_START_TIME => CommandAckStatus.OK,
            (byte)OmniaCommandStatus.COMMAND_RESULT_ANOTHER_CMD => CommandAckStatus.KO,
            (byte)OmniaCommandStatus.COMMAND_RESULT_NO_REPLY => CommandAckStatus.KO,
            (byte)OmniaCommandStatus.COMMAND_RESULT_USER_CANCELLED => CommandAckStatus.KO,
            (byte)OmniaCommandStatus.COMMAND_RESULT_ERROR => CommandAckStatus.KO,
            (byte)OmniaCommandStatus.COMMAND_RESULT_OMNIA_SENT => CommandAckStatus.OK,
            _ => throw new ArgumentException("command status not supported")
        };
        /// <summary>
        /// Returns the human-readable text for the same status codes as GetStatus, and throws on
        /// the same unsupported codes.
        /// </summary>
        public static string GetStatusMessage(byte status) => status switch
        {
            (byte)OmniaCommandStatus.COMMAND_RESULT_SENT => "No errors, command was sent",
            (byte)OmniaCommandStatus.COMMAND_RESULT_ACCEPT => "No errors, command was accepted",
            (byte)OmniaCommandStatus.COMMAND_RESULT_COMM_ERR => "Communication error",
            (byte)OmniaCommandStatus.COMMAND_RESULT_CMD_INVALID => "Invalid command",
            (byte)OmniaCommandStatus.COMMAND_RESULT_CMD_INH => "Command inhibited",
            (byte)OmniaCommandStatus.COMMAND_RESULT_ID_NOT_FOUND => "Controller id not found",
            (byte)OmniaCommandStatus.COMMAND_RESULT_NOT_YET_START_TIME => "Not yet start time",
            (byte)OmniaCommandStatus.COMMAND_RESULT_ANOTHER_CMD => "Not executed, another command was executed",
            (byte)OmniaCommandStatus.COMMAND_RESULT_NO_REPLY => "No reply, timed out",
            (byte)OmniaCommandStatus.COMMAND_RESULT_USER_CANCELLED => "Cancelled by User",
            (byte)OmniaCommandStatus.COMMAND_RESULT_ERROR => "Generic error",
            (byte)OmniaCommandStatus.COMMAND_RESULT_OMNIA_SENT => "Sent by Omnia",
            _ => throw new ArgumentException("command status not supported")
        };

        /// <summary>
        /// The command id is read as a 4-byte integer starting at offset 18, and the status byte is
        /// read at offset 22, right after that integer.
        /// </summary>
        public static CommandAckData GetInstance(byte[] commandData)
        {
            if (commandData.Length < 22)
            {
                throw new IndexOutOfRangeException("command data feeback out of range");
            }
            int commandId = OmniaMsgHeader.ByteArrayToInt(commandData, 18);
            // The status byte is mapped twice, once for the verdict and once for the text, so both
            // always describe the same code.
            var status = GetStatus(commandData[22]);
            var statusMessage = GetStatusMessage(commandData[22]);

            return new CommandAckData()
            {
                CommandID = commandId.ToString(),
                Status = status,
                StatusMessage = statusMessage
            };
        }
    }
}
