/*
 * Optional username and password for the broker connection.
 */
namespace Braroro.Elvovia.TC.Libs.Messaging.Mqtt.Config;

public class CredentialsSettings
{
    public string? Username { get; set; }

    public string? Password { get; set; }
}
