/*
 * A disposable REST client whose OAuth settings come from a replaceable factory delegate,
 * ConfigurationProvider.
 */
using System;
using Braroro.Elvovia.TC.Libs.Abstractions.Rest.OAuth;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IOAuthRestClient : IRestClient, IDisposable
    {
        Func<IOAuthConfig> ConfigurationProvider { get; set; }
    }
}
