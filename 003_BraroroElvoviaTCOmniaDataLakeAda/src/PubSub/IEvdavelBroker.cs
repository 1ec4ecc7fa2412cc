using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.PubSub
{
    /// <summary>
    /// The broker towards the data lake: records go out as JSON, command collections come in.
    /// </summary>
    public interface IEvdavelBroker : IPubSubBroker<IData, EvdavelMessageEventArgs>
    {
    }
}
