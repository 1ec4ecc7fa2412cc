namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Config
{
    /// <summary>
    /// The main server's REST API; OmniaRestEndpoint ends with a slash.
    /// </summary>
    public interface IOmniaServerRestClientConfig
    {
        string OmniaRestEndpoint { get; }
    }
}
