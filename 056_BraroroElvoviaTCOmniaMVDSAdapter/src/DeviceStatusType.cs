namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter
{
  /// <summary>
  /// Device status values read from the ProcessId parameter; Altered is 3 ("status 3").
  /// </summary>
  public enum DeviceStatusType
  {
    Altered = 3
  }
}
