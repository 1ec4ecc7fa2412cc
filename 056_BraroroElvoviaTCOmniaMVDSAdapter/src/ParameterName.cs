namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter
{
  /// <summary>
  /// Keys of the diagnostic status parameters; ProcessId is the key that carries the device status
  /// (the Status key, 1, of the well-known parameter keys).
  /// </summary>
  public enum ParameterName
  {
    ProcessId = 1
  }
}
