using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IOAuthRestClient : IRestClient, IDisposable
    {
        /// <summary>
        /// This is read whenever configuration is needed, so it can change at runtime.
        /// </summary>
        Func<IOAuthConfig> ConfigurationProvider { get; set; }
    }
}
