/*
 * Declares a single lookup that turns a Guid into a string address.
 */
using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using System;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Cameras
{
    public interface ICameraRestClient
    {
        string GetAddess(Guid guid);
    }
}
