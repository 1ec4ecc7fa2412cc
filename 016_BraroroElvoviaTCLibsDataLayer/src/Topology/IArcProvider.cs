/*
 * Contract for any source that returns Arc records as an enumerable sequence.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.Topology;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Topology {
  public interface IArcProvider {
    IEnumerable<Arc> Select();
  }
}
