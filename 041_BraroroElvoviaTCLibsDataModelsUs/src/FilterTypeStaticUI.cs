/*
 * Maps each FilterTypeUI member's ToString name to that member, so a string such as "Numeric"
 * resolves to FilterTypeUI.Numeric. The default comparer is case-sensitive, and the indexer throws
 * for names not listed.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  public static class FilterTypeStaticUI
  {
    /// <summary>
    /// All six FilterTypeUI members appear; a repeated key would throw during static
    /// initialization.
    /// </summary>
    public static Dictionary<string, FilterTypeUI> FilterType { get; } = new Dictionary<string, FilterTypeUI>
    {
      { FilterTypeUI.String.ToString(), FilterTypeUI.String },
      { FilterTypeUI.Numeric.ToString(), FilterTypeUI.Numeric },
      { FilterTypeUI.Boolean.ToString(), FilterTypeUI.Boolean },
      { FilterTypeUI.Date.ToString(), FilterTypeUI.Date },
      { FilterTypeUI.DateTime.ToString(), FilterTypeUI.DateTime },
      { FilterTypeUI.Time.ToString(), FilterTypeUI.Time }
    };
  }
}
