/*
 * Settings the adapter needs beyond those of IRestClientConfiguration: broker topics, the
 * authorization request fields and header token, the TLC list and one shared timeout.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter.Config
{
    public interface IIVRIDispatcherAdapterConfiguration : IRestClientConfiguration
    {
        #region Properties

        List<string> MessageBrokerIncomingTopics { get; }

        string AuthDomain { get; }

        string AuthType { get; }
        
        string AuthProtocol { get; }

        string AuthSecurityMode { get; }

        string AuthToken { get; }

        List<string> TlcIdentifiers { get; }

        /// <summary>
        /// In seconds; used both as the retry delay and as the longest allowed silence on the TLS
        /// channel.
        /// </summary>
        int TimeOutReceiveTcpResponse { get; }

        #endregion
    }
}
