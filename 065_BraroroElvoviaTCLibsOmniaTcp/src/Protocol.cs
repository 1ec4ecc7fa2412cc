namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    /// <summary> Definisce i tipi di protocollo supportati </summary>
    /// <remarks>
    ///     Il riferimento è: \Components\Network\SPXIPC\SPXIPC.cpp
    ///     in particolare guardare 'PROTOCOLLO'
    /// </remarks>
    public enum Protocol
    {
        /// <summary> Protocollo non definito </summary>
        None,

        /// <summary> Protocollo TCP-IP </summary>
        Tcp,

        /// <summary> Protocollo UDP-IP </summary>
        Udp,
    }
}
