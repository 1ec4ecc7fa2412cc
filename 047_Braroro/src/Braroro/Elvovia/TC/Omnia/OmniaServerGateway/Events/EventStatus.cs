/*
 * Groups one-character string codes for event states and location kinds as compile-time constants.
 */
namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Events
{
    public static class EventStatus
    {
        public const string Active = "A";
        public const string Terminated = "T";
        public const string Canceled = "C";
    }

    /// <summary>
    /// Location codes are digit strings, not numbers.
    /// </summary>
    public static class LocationType
    {
        public const string Arc = "1";
        public const string Coordinates = "2";
    }
}
