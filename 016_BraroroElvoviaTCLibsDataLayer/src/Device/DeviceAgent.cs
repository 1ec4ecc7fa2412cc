/*
 * Forwards device-area requests to every IDeviceProvider the manager returns and combines their
 * answers.
 */
using Braroro.Elvovia.TC.Libs.DataModels.Device;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Device
{
    public class DeviceAgent : IDeviceAgent
    {
        private readonly IDataProviderManager providerManager;

        public DeviceAgent(IDataProviderManager providerManager)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
        }


        public RequestTemporaryDeviceArea InsertRequestTemporaryDeviceArea(RequestTemporaryDeviceArea request)
        {
            // Expects at most one provider: none gives null, while two or more make
            // SingleOrDefault throw InvalidOperationException after the second provider's insert
            // has already run.
            return this.providerManager.GetProviders<IDeviceProvider>().Select(x => x.InsertRequestTemporaryDeviceArea(request)).SingleOrDefault();
        }

        public IReadOnlyList<DeviceAreaRequest> SelectTempDeviceAreaRequestList()
        {
            return this.providerManager.GetProviders<IDeviceProvider>()
                .SelectMany(p => p.SelectTempDeviceAreaRequestList())
                .ToList();
        }

        public bool DeleteTemporaryDeviceArea(int requestId)
        {
            // Min over bools treats false as lower, so the result is true only if all providers
            // return true, e.g. true and false give false; with no providers Min throws
            // InvalidOperationException.
            return this.providerManager.GetProviders<IDeviceProvider>().Min(x => x.DeleteTemporaryDeviceArea(requestId));
        }
    }
}
