/*
 * Exposes two read-only topic strings, AdamWillTopic and AdamGetTopic, as configuration.
 */
namespace Braroro.Elvovia.TC.Omnia.AdamAdapter.Config
{
    public interface IAdamAdapterConfig 
    {
        public string AdamWillTopic { get; }

        public string AdamGetTopic { get; }
    }
}
