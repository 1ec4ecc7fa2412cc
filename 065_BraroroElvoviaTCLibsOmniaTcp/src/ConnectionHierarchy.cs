namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    /// <summary> Gerarchia della socket </summary>
    public enum ConnectionHierarchy
    {
        Free,
        Server,
        Client,
        Temp,
        Udp,
        UdpCli,
        Unknown,
    }
}
