namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    /// <summary>
    /// The connection status codes under their ST_ names, as ServerSocket and the status page use
    /// them; each is the same character as in <see cref="ConnectionStatus"/>.
    /// </summary>
    internal static class TcpLinkStatus
    {
        public const char ST_CONNECT_OK = ConnectionStatus.Ok;
        public const char ST_CONNECTING = ConnectionStatus.Connecting;
        public const char ST_ERROR = ConnectionStatus.Error;
        public const char ST_FAIL_CONNECT = ConnectionStatus.Failed;
        public const char ST_DIS_CONNECT = ConnectionStatus.Down;
        public const char ST_FORCE_CLOSING = ConnectionStatus.Closing;
        public const char ST_LISTENING = ConnectionStatus.Listening;
        public const char ST_NULL_SOCKET = ConnectionStatus.NoSocket;
        public const char ST_CREATED_SOCKET = ConnectionStatus.Created;
        public const char ST_MUST_CLOSE_SOCKET = ConnectionStatus.ToClose;
        public const char ST_SENDING = ConnectionStatus.Sending;
        public const char ST_NO_HOST = ConnectionStatus.NoHost;
    }
}
