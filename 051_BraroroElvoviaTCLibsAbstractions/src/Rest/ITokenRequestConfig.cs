/*
 * Combines request, REST request and client settings with paths locating a token and its
 * expiration, plus the expiration format.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface ITokenRequestConfig : IRequestConfig, IRestRequest, IRestClientConfiguration
    {
        string TokenPath { get; set; }

        string ExpirationPath { get; set; }

        ExpirationType ExpirationType { get; set; }
    }
}
