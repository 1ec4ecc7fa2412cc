using System.Net.Http.Headers;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Rest.OAuth
{
    /// <summary>
    /// OAuth Einstellung
    /// </summary>
    public interface IOAuthConfig : IRestClientConfiguration, IsValidable
    {
        /// <summary>
        /// Aktivierungszustand von OAuth
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// Einstellung der Anfrage, in der eine Zugangsberechtigung angefordert wird.
        /// </summary>
        ITokenRequestConfig GenerateTokenRequest { get; }

        /// <summary>
        /// Einstellung der Anfrage, in der die Daten von entferne API angefordert wird.
        /// </summary>
        IRequestConfig NewRequest { get; }
    }
}
