/*
 * Declares one synchronous call that returns all DatexII data as a string.
 */
namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.VariableMessageSigns
{
    public interface IVmsRestClient
    {
        string GetAllDatexII();
    }
}
