/*
 * Groups filter and sorter arrays with Skip/Take paging settings in one serializable object.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  [Serializable]
  public class ParameterUI
  {
    public FilterUI[] Filters { get; set; }

    public SorterUI[] Sorters { get; set; }

    public SelectUI Select { get; set; }
  }
}
