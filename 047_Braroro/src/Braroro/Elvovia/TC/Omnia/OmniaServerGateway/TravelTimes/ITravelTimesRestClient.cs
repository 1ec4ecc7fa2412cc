/*
 * Declares setting an integer travel time for a path given by its guid string.
 */
namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.TravelTimes
{
    public interface ITravelTimesRestClient
    {
        bool Set(string pathGuid, int travelTime);
    }
}
