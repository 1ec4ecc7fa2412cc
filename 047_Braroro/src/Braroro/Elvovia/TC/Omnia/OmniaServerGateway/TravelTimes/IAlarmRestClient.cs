/*
 * Declares one alarm send taking a string guid, code, description and time span.
 */
using System;


namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.TravelTimes
{
    public interface IAlarmRestClient
    {
        bool SendAlarm(string guid, string code, string description, DateTime startTime, DateTime endTime);
    }
}
