using Braroro.Elvovia.TC.Libs.PubSub;
using Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.PubSub
{
    /// <summary>A message received through <see cref="IEvdavelBroker"/>.</summary>
    public class EvdavelMessageEventArgs : MessageBaseEventArgs<IData>
    {
    }
}
