/*
 * Supplies a fixed lookup table for filter operations: each entry holds the operation's ToString
 * name, the FilterOperationUI value and a token written either as an infix operator or as a
 * method-call suffix. The nested TupleList exists so the table can be filled with three-item brace
 * initializers. Because it is a list, not a dictionary, lookups must scan entries in order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  public static class FilterOperationStaticUI
  {
    public class TupleList<T1, T2, T3> : List<Tuple<T1, T2, T3>>
    {
      /// <summary>
      /// Lets a collection initializer entry such as { "Contains", FilterOperationUI.Contains,
      /// ".Contains" } build and append one Tuple.
      /// </summary>
      public void Add(T1 item1, T2 item2, T3 item3)
      {
        Add(new Tuple<T1, T2, T3>(item1, item2, item3));
      }
    }

    /// <summary>
    /// Only Contains, StartsWith and EndsWith get dot-prefixed method tokens, matching the
    /// IsCompound set.
    /// </summary>
    public static TupleList<string, FilterOperationUI, string> FilterOperationList { get; } =
      new TupleList<string, FilterOperationUI, string>
      {
        { FilterOperationUI.Equals.ToString(), FilterOperationUI.Equals, "==" },
        { FilterOperationUI.NotEquals.ToString(), FilterOperationUI.NotEquals, "!=" },
        { FilterOperationUI.Contains.ToString(), FilterOperationUI.Contains, ".Contains" },
        { FilterOperationUI.StartsWith.ToString(), FilterOperationUI.StartsWith, ".StartsWith" },
        { FilterOperationUI.EndsWith.ToString(), FilterOperationUI.EndsWith, ".EndsWith" },
        { FilterOperationUI.GreaterThan.ToString(), FilterOperationUI.GreaterThan, ">" },
        { FilterOperationUI.GreaterThanOrEqual.ToString(), FilterOperationUI.GreaterThanOrEqual, ">=" },
        { FilterOperationUI.LessThan.ToString(), FilterOperationUI.LessThan, "<" },
        { FilterOperationUI.LessThanOrEqual.ToString(), FilterOperationUI.LessThanOrEqual, "<=" },
      };
  }
}
