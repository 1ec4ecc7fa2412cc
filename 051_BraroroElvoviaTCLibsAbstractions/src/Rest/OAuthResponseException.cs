namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest
{
    /// <summary>
    /// The token server answered with an error or with no content.
    /// </summary>
    public class OAuthResponseException : OAuthException
    {
        public OAuthResponseException(string message) : base(message)
        {
        }
    }
}
