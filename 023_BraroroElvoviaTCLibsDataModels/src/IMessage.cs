namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Marks a type that travels as a message body.
    /// </summary>
    public interface IMessage
    {
    }
}
