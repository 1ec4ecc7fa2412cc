using Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Strings;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft;
using Braroro.Elvovia.TC.Libs.Rest.Microsoft.Request;
using System;

namespace Braroro.Elvovia.TC.Omnia.OmniaServerGateway.Cameras
{
    /// <summary>
    /// Contract for resolving a camera, identified by its Guid, to an address string.
    /// </summary>
    public interface ICameraRestClient
    {
        string GetAddess(Guid guid);
    }
}
