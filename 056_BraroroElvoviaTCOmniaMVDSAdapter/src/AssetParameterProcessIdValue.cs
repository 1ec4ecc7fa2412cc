namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter
{
  /// <summary>
  /// Values of a meter's progressid parameter; a traffic detector has 1.
  /// </summary>
  public enum AssetParameterProcessIdValue
  {
    ParamProgressIdTrafficDetector = 1
  }
}
