namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Rest;

    /// <seealso cref="RequestConfig" />
    /// <seealso cref="ITokenRequestConfig" />
    public class TokenRequestConfig : RequestConfig, ITokenRequestConfig
    {
        #region Properties

        /// <summary>
        /// Gets the token path.
        /// </summary>
        /// <value>
        /// The token path.
        /// </value>
        public string TokenPath { get; set; }

        /// <summary>
        /// Gets the expiration path.
        /// </summary>
        /// <value>
        /// The expiration path.
        /// </value>
        public string ExpirationPath { get; set; }

        /// <summary>
        /// Gets the expiration type.
        /// </summary>
        /// <value>
        /// The type of the expiration.
        /// </value>
        public ExpirationType ExpirationType { get; set; }

        #endregion Properties
    }
}
