namespace Braroro.Elvovia.TC.Libs.OmniaTcp
{
    /// <summary> Tipo della socket </summary>
    public enum ConnectionType
    {
        /// <summary>
        /// Order sets the underlying values; reordering changes stored or compared numbers.
        /// </summary>
        Client,  //socket =-1
        Server,  //socket !=-1
        Listen,  //accetta in arrivo
        None,  //non definita
    }
}
