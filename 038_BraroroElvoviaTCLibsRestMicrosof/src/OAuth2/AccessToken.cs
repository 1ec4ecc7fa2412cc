namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft.OAuth2
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
    using System;

    /// <seealso cref="Braroro.Elvovia.TC.Libs.Abstractions.Rest.IAccessToken" />
    internal class AccessToken : IAccessToken
    {
        #region Properties

        /// <summary>
        /// Gets or sets the token.
        /// </summary>
        /// <value>
        /// The token.
        /// </value>
        public string Token { get; set; }
        /// <summary>
        /// Gets or sets the expiration.
        /// </summary>
        /// <value>
        /// The expiration.
        /// </value>
        public DateTime? Expiration { get; set; }
        /// <summary>
        /// Gets a value indicating whether this instance is valid.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is valid; otherwise, <c>false</c>.
        /// </value>
        public bool IsValid => !string.IsNullOrEmpty(this.Token);

        #endregion Properties

        #region Methods

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // The text includes the raw token value, so any log or exception message built from it
            // carries the secret. The expiration is null when the reply held no usable expiry.
            return $"{nameof(this.Token)}:{this.Token}, " +
                   $" {nameof(this.Expiration)}:{this.Expiration}";
        }

        #endregion Methods
    }
}
