/*
 * Count is set on its own and is not computed from Items.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
  public class SelectionUI<T>
  {
    public IEnumerable<T> Items { get; set; }

    public int Count { get; set; }
  }
}
