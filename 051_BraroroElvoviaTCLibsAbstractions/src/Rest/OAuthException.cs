using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    /// <summary>
    /// A failure while getting an OAuth token.
    /// </summary>
    public class OAuthException : Exception
    {
        public OAuthException(string message) : base(message)
        {
        }

        public OAuthException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
