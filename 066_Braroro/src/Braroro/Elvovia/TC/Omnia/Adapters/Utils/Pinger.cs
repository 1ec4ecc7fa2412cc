using Braroro.Elvovia.TC.Libs.Abstractions.Logging;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Omnia.Adapters.Utils
{
    public enum PingerStatus
    {
        Success,
        Failure
    }

    /// <summary>
    /// Pings a device's address up to numberOfTries times, stopping at the first reply, and then
    /// reports once: Success if a try was answered, Failure if none was (a ping that cannot be sent
    /// counts as unanswered).
    /// </summary>
    public class Pinger
    {
        private const int Timeout = 1000;

        private readonly IPAddress address;
        private readonly Asset asset;
        private readonly int numberOfTries;

        public Pinger(IPAddress address, Asset asset, int numberOfTries = 1)
        {
            this.address = address ?? throw new ArgumentNullException(nameof(address));
            this.asset = asset;
            this.numberOfTries = numberOfTries;
        }

        public event Action<PingerStatus, Asset> StatusRetrieved;

        public async Task SendAsync()
        {
            var status = PingerStatus.Failure;
            using var ping = new Ping();
            for (var i = 1; i <= numberOfTries && status == PingerStatus.Failure; i++)
            {
                try
                {
                    var reply = await ping.SendPingAsync(address, Timeout);
                    status = reply.Status == IPStatus.Success ? PingerStatus.Success : PingerStatus.Failure;
                    if (status == PingerStatus.Failure)
                    {
                        Logger.Debug($"Ping {i}/{numberOfTries} to {address} failed: {reply.Status}");
                    }
                }
                catch (Exception e)
                {
                    Logger.Debug($"Ping {i}/{numberOfTries} to {address} failed: {e.InnerException?.Message ?? e.Message}");
                }
            }

            StatusRetrieved?.Invoke(status, asset);
        }
    }
}
