/*
 * Entry point that takes a batch of events to synchronize.
 */
namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events
{
    public interface IEventAgent
    {
        void Process(Libs.DataModels.Event[] events);
    }
}
