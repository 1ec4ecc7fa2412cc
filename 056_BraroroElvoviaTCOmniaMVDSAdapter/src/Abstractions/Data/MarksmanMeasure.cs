using System;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Abstractions.Data
{
  /// <summary>
  /// One Marksman measure of a detector, as the access point writes it: DetectorHWId holds the
  /// detector's asset Id, FOM is nonzero on a detection and zero on a recovery, Timestamp is UTC.
  /// </summary>
  public class MarksmanMeasure
  {
    public int Id { get; set; }
    public string DetectorHWId { get; set; }
    public DateTime Timestamp { get; set; }
    public int FOM { get; set; }
    public bool Processed { get; set; }
  }
}
