/*
 * Serializable filter kinds; default(FilterTypeUI) is String, the first member.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  [Serializable]
  public enum FilterTypeUI
  {
    String,
    Numeric,
    DateTime,
    Date,
    Time,
    Boolean
  }
}
