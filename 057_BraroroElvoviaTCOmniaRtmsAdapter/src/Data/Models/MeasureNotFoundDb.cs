using System;

namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Data.Models
{
    /// <summary>
    /// A five-minute period of a detection unit still to be recovered; the key is
    /// (DetectionUnitId, TimeStamp), TimeStamp being the end of the period.
    /// </summary>
    public class MeasureNotFoundDb
    {
        public int DetectionUnitId { get; set; }

        public DateTime TimeStamp { get; set; }

        public string ExternalId { get; set; }

        public override string ToString() => $"{ExternalId} {TimeStamp:yyyy-MM-dd HH:mm:ss}";
    }
}
