namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter
{
  /// <summary>
  /// Queues whose names are fixed.
  /// </summary>
  public static class QueueID
  {
    public const string DetectionUnitStatus = "DetectionUnitStatus";
  }
}
