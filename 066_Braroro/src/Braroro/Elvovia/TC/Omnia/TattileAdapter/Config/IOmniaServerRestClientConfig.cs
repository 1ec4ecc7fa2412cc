namespace Braroro.Elvovia.TC.Omnia.TattileAdapter.Config
{
    /// <summary>
    /// The main server's REST API; OmniaRestEndpoint ends with a slash. Token goes in the query
    /// of every post.
    /// </summary>
    public interface IOmniaServerRestClientConfig
    {
        string OmniaRestEndpoint { get; }

        string Token { get; }
    }
}
