/*
 * Contract exposing a realm, client id and client secret id, all read-write.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    public interface IRestAuthenticationConfiguration
    {
        string Realm { get; set; }

        string ClientId { get; set; }

        string ClientSecretId { get; set; }

    }
}
