/*
 * Holds one command activation request and encodes it into an Omnia binary message aimed at one
 * asset. The constructor fixes the header fields for a system-to-system message. ToByteArray
 * resolves ObjectGUID through the status map to fill IdAddress, lets the base header serialization
 * run, and then appends the command body after offset 18. Both GetCommandStatusId and
 * GetCommandOpModeId read CommandType, so one unknown type rejects the whole encoding. Errors are
 * thrown with messages taken from CommandAckData.GetStatusMessage.
 */
using System;
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataLayer;
using Braroro.Elvovia.TC.Libs.StatusMap;
using Braroro.Italia.TC.Libs.OmniaTcp.Utils;
using System.Linq;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    [Serializable]
    public class CommandActivationData : OmniaMsgHeader
    {
        public string CommandID { get; set; }

        public string ObjectGUID { get; set; }

        public string Source { get; set; }

        public string CommandType { get; set; }

        public List<ParameterData> CommandParameters { get; set; } = new List<ParameterData>();

        /// <summary>
        /// Header defaults for every activation. IdAddress stays 0 here and is replaced by the
        /// asset id inside ToByteArray.
        /// </summary>
        public CommandActivationData()
        {
            IdSender = 4;
            IdAddress = 0;
            BClass = 4;
            BType = 1;
            BSenderType = (byte)SenderType.SYSTEM;
            BAddressType = (byte)SenderType.SYSTEM;
        }

        /// <summary>
        /// CENTRALIZE and ISOLATED share the TIM apply type with TIMEPLAN. They are told apart only
        /// by the operating mode from GetCommandOpModeId.
        /// </summary>
        public byte GetCommandStatusId()
        {
            return CommandType switch
            {
                "TIMEPLAN" => (byte)ControllerCommandType.TIM,
                "NORMAL" => (byte)ControllerCommandType.NORM,
                "CENTRALIZE" => (byte)ControllerCommandType.TIM,
                "ISOLATED" => (byte)ControllerCommandType.TIM,
                "FLASH" => (byte)ControllerCommandType.FLASH,
                _ => throw new ArgumentException(CommandAckData.GetStatusMessage((byte)OmniaCommandStatus.COMMAND_RESULT_CMD_INVALID)),
            };
        }

        public byte GetCommandOpModeId()
        {
            return CommandType switch
            {
                "TIMEPLAN" => (byte)OMNIACommandOpType.OMNIA_OPERATING_MODE_TIMEPLAN,
                "NORMAL" => (byte)OMNIACommandOpType.OMNIA_OPERATING_MODE_NORMAL,
                "CENTRALIZE" => (byte)OMNIACommandOpType.OMNIA_OPERATING_MODE_CENTRALIZED,
                "ISOLATED" => (byte)OMNIACommandOpType.OMNIA_OPERATING_MODE_ISOLATED,
                "FLASH" => (byte)OMNIACommandOpType.OMNIA_OPERATING_MODE_TIMEPLAN,
                _ => throw new ArgumentException(CommandAckData.GetStatusMessage((byte)OmniaCommandStatus.COMMAND_RESULT_CMD_INVALID)),
            };
        }

        /// <summary>
        /// The checks run in this order: empty GUID, unknown asset, unknown CommandType, and
        /// unparsable CommandID. The first one that fails decides which exception is thrown.
        /// </summary>
        public byte[] ToByteArray(IStatusMap statusMap)
        {
            if (string.IsNullOrEmpty(this.ObjectGUID))
            {
                throw new ArgumentNullException(CommandAckData.GetStatusMessage((byte)OmniaCommandStatus.COMMAND_RESULT_ID_NOT_FOUND));
            }
            // The GUID is lower-cased before the lookup, so a mixed-case ObjectGUID still finds an
            // asset stored under its lower-case key.
            var asset = statusMap.Asset.Get(this.ObjectGUID.ToLowerInvariant());
            if (asset == null)
            {

                throw new ArgumentNullException(CommandAckData.GetStatusMessage((byte)OmniaCommandStatus.COMMAND_RESULT_ID_NOT_FOUND));
            }

            // The address must be set before base.ToByteArray() runs so that the header is written
            // with the target asset's id.
            this.IdAddress = asset.Id;
            base.ToByteArray();

            // Body layout from offset 18: a 6-byte timestamp (18–23), nine single bytes (24–32),
            // and a 4-byte command id (33–36). offsetData therefore moves 18 → 24 → 33 → 37.
            int offsetData = 18;

            byte commandStatus = GetCommandStatusId();
            byte commandOpMode = GetCommandOpModeId();

            // A missing PROGRAM parameter, text that is not a number, or a value outside 0–255
            // leaves program at 0, because a failed TryParse writes 0. For example, "300" gives 0.
            _ = byte.TryParse(this.CommandParameters.FirstOrDefault(x => x.Parameter == "PROGRAM")?.Value, out var program);
            var active = this.CommandParameters.FirstOrDefault(x => x.Parameter == "ACTIVE")?.Value;
            byte commandProgram = program;
            byte byteCommandReserved_0 = 0;
            byte commandLevel = 79;
            byte requestPriority = 100;
            byte byteBlinkFrequency = 1;
            byte byteCommandReserved_1 = 255;
            byte byteCommandReserved_2 = 0;

           
            // Only now is CommandID checked. A non-numeric id such as "abc" is reported with the
            // invalid-command message.
            if (!int.TryParse(this.CommandID, out var ID))
            {
                throw new ArgumentNullException(CommandAckData.GetStatusMessage((byte)OmniaCommandStatus.COMMAND_RESULT_CMD_INVALID));
            }

            DateTime start = new DateTime(2099, 12, 31, 23, 59,59);
            DateTime end = DateTime.MinValue;

            // DateTime.MinValue is used only when ACTIVE is "0" and the apply type is 0. Every
            // other case, including a missing ACTIVE parameter, gets the fixed 2099-12-31 23:59:59
            // timestamp.
            PutTimestamp(this.byteArrayData, offsetData, (active == "0" && commandStatus == 0 ? end : start));
            offsetData += 6; //Timestamp Length                                        
            this.byteArrayData.SetValue(commandStatus, offsetData++);   //byteApplyType
            this.byteArrayData.SetValue(commandOpMode, offsetData++);   //byteOpInfo   //byteOperatingMode: Value as per Omnia Usercode manual
            this.byteArrayData.SetValue(commandProgram, offsetData++); //byteCommandNumber
            this.byteArrayData.SetValue(byteCommandReserved_0, offsetData++);   //byteCommandReserved_0
            this.byteArrayData.SetValue(commandLevel, offsetData++);   //byteLevel
            this.byteArrayData.SetValue(requestPriority, offsetData++);   //byteRequestPriority
            this.byteArrayData.SetValue(byteBlinkFrequency, offsetData++);   //byteBlinkFrequency
            this.byteArrayData.SetValue(byteCommandReserved_1, offsetData++);   //byteCommandReserved_1
            this.byteArrayData.SetValue(byteCommandReserved_2, offsetData++);   //byteCommandReserved_2

            // The parsed command id fills the last four bytes of the body, at offsets 33–36.
            OmniaMsgHeader.IntToByteArray(this.byteArrayData, offsetData, ID);
            offsetData += 4; //IdPrincipal Length

            return this.byteArrayData;
        }
    }
}
