/*
 * Holds a source name together with the field and format used for its last-sent time.
 */
namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.Config
{
    public class CheckPointOfSent : ICheckPointOfSent
    {
        public string Source { get; set; }

        public string FieldLastSentTime { get; set; }

        public string FormatLastSentTime { get; set; }

    }
}
