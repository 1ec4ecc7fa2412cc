using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  /// <summary>
  /// One filter of a query, as ParameterUI carries it; no code reads its members, so none are declared.
  /// </summary>
  [Serializable]
  public class FilterUI
  {
  }
}
