/*
 * Declares the same active polling request query as IPollingAgent.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Polling
{
  public interface IPollingProvider
  {
    IEnumerable<Braroro.Elvovia.TC.Libs.DataModels.Polling.PollingRequest> SelectActive();
  }
}
