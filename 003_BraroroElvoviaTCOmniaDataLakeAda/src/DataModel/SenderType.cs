namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    /// <summary>
    /// Sender and addressee type byte of an OMNIA message header; 0 is the centre
    /// (OmniaMsgHeader.ObjectTypeName).
    /// </summary>
    public enum SenderType : byte
    {
        SYSTEM = 0
    }
}
