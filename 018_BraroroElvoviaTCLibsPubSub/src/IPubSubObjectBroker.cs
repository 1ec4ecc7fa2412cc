namespace Braroro.Elvovia.TC.Libs.PubSub
{
    /// <summary>
    /// Publish/subscribe broker for <see cref="object"/> messages.
    /// </summary>
    public interface IPubSubObjectBroker : IPubSubBroker<object, MessageObjectEventArgs>
    {
    }
}
