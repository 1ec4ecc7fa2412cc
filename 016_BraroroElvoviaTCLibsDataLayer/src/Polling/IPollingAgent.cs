/*
 * Declares one call that returns the active polling requests as a sequence.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Polling
{
  public interface IPollingAgent
  {
    IEnumerable<Braroro.Elvovia.TC.Libs.DataModels.Polling.PollingRequest> SelectActive();
  }
}
