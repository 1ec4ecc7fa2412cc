using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  /// <summary>
  /// Comparison applied by a filter; FilterOperationStaticUI gives each one its operator text.
  /// </summary>
  [Serializable]
  public enum FilterOperationUI
  {
    Equals,
    NotEquals,
    Contains,
    StartsWith,
    EndsWith,
    GreaterThan,
    GreaterThanOrEqual,
    LessThan,
    LessThanOrEqual
  }
}
