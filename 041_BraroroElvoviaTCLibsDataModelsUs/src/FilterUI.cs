using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  /// <summary>
  /// One filter of a query: Operation and Type are sent as the names that FilterOperationStaticUI
  /// and FilterTypeStaticUI map back to their values.
  /// </summary>
  [Serializable]
  public class FilterUI
  {
    public string Key { get; set; }

    public string Value { get; set; }

    public string Operation { get; set; }

    public string Type { get; set; }
  }
}
