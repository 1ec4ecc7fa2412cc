/*
 * Certificate validation callback that accepts a remote certificate only when no SSL policy errors
 * were reported, ignoring the other arguments.
 */
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Util
{
    public static class SslBypass
    {
        public static bool RemoteCertificateValidation(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
