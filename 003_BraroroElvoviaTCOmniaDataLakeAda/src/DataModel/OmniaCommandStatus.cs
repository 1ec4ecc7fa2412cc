namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    /// <summary>
    /// Result of a controller command as OMNIA reports it in byte 22 of its feedback packet, in
    /// the order CommandAckData lists them.
    /// </summary>
    public enum OmniaCommandStatus : byte
    {
        COMMAND_RESULT_SENT = 0,
        COMMAND_RESULT_ACCEPT = 1,
        COMMAND_RESULT_COMM_ERR = 2,
        COMMAND_RESULT_CMD_INVALID = 3,
        COMMAND_RESULT_CMD_INH = 4,
        COMMAND_RESULT_ID_NOT_FOUND = 5,
        COMMAND_RESULT_NOT_YET_START_TIME = 6,
        COMMAND_RESULT_ANOTHER_CMD = 7,
        COMMAND_RESULT_NO_REPLY = 8,
        COMMAND_RESULT_USER_CANCELLED = 9,
        COMMAND_RESULT_ERROR = 10,
        COMMAND_RESULT_OMNIA_SENT = 11
    }
}
