/*
 * Starts a set of hosted services under a cancellation token, while StopServices takes no
 * arguments.
 */
using System.Collections.Generic;
using System.Threading;

namespace Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting
{
    public interface IHostedServiceLifeManager
    {
        void StartServices(IEnumerable<IHostedService> services, CancellationToken cancellationToken);

        void StopServices();
    }
}
