/*
 * Contract for a parking-house client keyed by Guid that reads and writes lot counts, sets status,
 * sends alarms and lists parking houses, and each write returns a bool.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.ParkingHouses
{
    public interface IParkingHousesRestClient
    {
        (int total, int occupied, DateTime measureTimeUTC) GetLots(Guid guid, DateTime fromDate, DateTime toDate);
        bool SetLots(Guid guid, int total, int occupied);
        bool SetLotsWidthMeasureTime(Guid guid, int total, int occupied, DateTime measureTimeUTC);
        bool SendAlarm(Guid guid);
        int? GetIncrementFromCamper(Guid guid, DateTime fromDate, DateTime toDate, DateTime minMeasureTime);
        bool SetStatus(Guid guid, global::Omnia.Server.Controllers.V3.StatusParameterKey statusParameterKey);
        IEnumerable<global::Omnia.Server.Controllers.V3.ParkingHouse> GetParkingHouses();
    }
}
