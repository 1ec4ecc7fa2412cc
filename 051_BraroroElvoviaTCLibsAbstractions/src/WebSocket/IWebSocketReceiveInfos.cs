namespace Braroro.Elvovia.TC.Libs.Abstractions.WebSocket
{
    //
    // Summary:
    //     Informations
    public interface IWebSocketReceiveInfos
    {
        //
        // Summary:
        //     Indicates whether the end of a message has been received.
        bool EndOfMessage { get; }
    }
}
