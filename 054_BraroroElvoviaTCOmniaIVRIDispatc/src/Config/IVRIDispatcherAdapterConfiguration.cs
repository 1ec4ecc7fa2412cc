/*
 * Concrete settings object, marked with ConfigSection("Configuration"). DependencyFactory
 * registers it for both IIVRIDispatcherAdapterConfiguration and IRestClientConfiguration, so the
 * REST client and the adapter share one set of values. The Auth fields feed the authorization
 * request, and AuthToken is its X-Authorization header rather than the token sent over TLS.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Config;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter.Config
{
    [ConfigSection("Configuration")]
    public class IVRIDispatcherAdapterConfiguration : IIVRIDispatcherAdapterConfiguration
    {
        #region Properties

        public string BaseAddress { get; set; }

        public int Timeout { get; set; }

        public bool BypassHttps { get; set; }

        public bool UseHttps { get; set; }

        public string SecurityCertificationPath { get; set; }

        public string SecurityCertificationPassword { get; set; }

        public bool UseGzipAutomaticDecompression { get; set; }

        public List<string> MessageBrokerIncomingTopics { get; set; }

        public string AuthDomain { get; set; }

        public string AuthType { get; set; }

        public string AuthProtocol { get; set; }

        public string AuthSecurityMode { get; set; }

        public string AuthToken { get; set; }

        public List<string> TlcIdentifiers { get; set; }

        /// <summary>
        /// For example 30 means a retry 30 s after a failed authorization, and re-initialisation
        /// when no TLS data has arrived for over 30 s.
        /// </summary>
        public int TimeOutReceiveTcpResponse { get; set; }

        #endregion
    }
}
