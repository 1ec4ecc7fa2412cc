using Braroro.Elvovia.TC.Libs.PubSub;

namespace Braroro.Elvovia.TC.Libs.Messaging
{
    /// <summary>
    /// The object broker under the name the programs use; <see cref="PubSubObjectBroker"/> implements it.
    /// </summary>
    public interface IMessageBroker : IPubSubObjectBroker
    {
    }
}
