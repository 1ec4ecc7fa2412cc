/*
 * A service that is started and stopped asynchronously, with each operation taking a cancellation
 * token.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Abstractions.ServiceHosting
{
    public interface IHostedService
    {
        Task StartAsync(CancellationToken cancellationToken);

        Task StopAsync(CancellationToken cancellationToken);
    }
}
