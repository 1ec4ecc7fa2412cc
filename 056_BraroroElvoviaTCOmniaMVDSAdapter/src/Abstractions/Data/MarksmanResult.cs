namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter.Abstractions.Data
{
  /// <summary>
  /// The counts a detection unit's status was worked out from, one row per unit and tick.
  /// </summary>
  public class MarksmanResult
  {
    public int Id { get; set; }
    public int DetectionUnitId { get; set; }
    public int ObservationPeriodMinutes { get; set; }
    public int RecoveryMeasures { get; set; }
    public int FomMeasures { get; set; }
    public int DetectorFailures { get; set; }
    public int WorkSum { get; set; }
  }
}
