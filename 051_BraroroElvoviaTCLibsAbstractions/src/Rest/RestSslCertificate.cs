namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    /// <summary>
    /// A client certificate file for TLS and its password.
    /// </summary>
    public class RestSslCertificate
    {
        public string FilePath { get; set; }
        public string Password { get; set; }
    }
}
