namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config
{
    using Braroro.Elvovia.TC.Libs.Abstractions;
    using Braroro.Elvovia.TC.Libs.Abstractions.Config;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
    using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
    using Braroro.Elvovia.TC.Libs.Abstractions.Rest.OAuth;
    using System;
    using System.Collections.Generic;

    /// <seealso cref="Braroro.Elvovia.TC.Libs.Abstractions.Rest.IOAuthConfig" />
    /// <seealso cref="Braroro.Elvovia.TC.Libs.Abstractions.IsValidable" />
    [ConfigSection("OAuth2")]
    public class OAuthConfig : IOAuthConfig, IsValidable
    {
        #region Properties

        /// <summary>
        /// Gets the generate token request.
        /// </summary>
        /// <value>
        /// The generate token request.
        /// </value>
        public TokenRequestConfig GenerateTokenRequest { get; set; }

        /// <summary>
        /// Gets the new request.
        /// </summary>
        /// <value>
        /// The new request.
        /// </value>
        public RequestConfig NewRequest { get; set; }

        /// <summary>
        /// The explicit implementations expose the concrete configs through the interface types, so
        /// deserialization can bind to the concrete classes.
        /// </summary>
        ITokenRequestConfig IOAuthConfig.GenerateTokenRequest => this.GenerateTokenRequest;

        IRequestConfig IOAuthConfig.NewRequest => this.NewRequest;

        /// <summary>
        /// Gets a value indicating whether the o authentication is enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if enabled; otherwise, <c>false</c>.
        /// </value>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets the base address.
        /// </summary>
        /// <value>
        /// The base address.
        /// </value>
        public string BaseAddress { get; set; }
        /// <summary>
        /// Gets the timeout in Ms.
        /// </summary>
        /// <value>
        /// The timeout.
        /// </value>
        public int Timeout { get; set; }
        /// <summary>
        /// Gets a value indicating whether [bypass HTTPS].
        /// </summary>
        /// <value>
        /// <c>true</c> if [bypass HTTPS]; otherwise, <c>false</c>.
        /// </value>
        public bool BypassHttps { get; set; }
        /// <summary>
        /// Gets a value indicating whether [use HTTPS].
        /// </summary>
        /// <value>
        /// <c>true</c> if [use HTTPS]; otherwise, <c>false</c>.
        /// </value>
        public bool UseHttps { get; set; }
        /// <summary>
        /// Gets the security certification path.
        /// </summary>
        /// <value>
        /// The security certification path.
        /// </value>
        public string SecurityCertificationPath { get; set; }
        /// <summary>
        /// Gets the security certification password.
        /// </summary>
        /// <value>
        /// The security certification password.
        /// </value>
        public string SecurityCertificationPassword { get; set; }
        /// <summary>
        /// Gets a value indicating whether gzip responses are decompressed.
        /// </summary>
        public bool UseGzipAutomaticDecompression { get; set; }

        /// <summary>
        /// Determines whether the specified ex is valid.
        /// </summary>
        /// <param name="ex">The ex.</param>
        /// <returns>
        /// <c>true</c> if the specified ex is valid; otherwise, <c>false</c>.
        /// </returns>
        public bool IsValid(out Exception ex)
        {
            ex = default;
            // A disabled configuration needs no token settings and is always valid.
            if (!this.Enabled) return true;

            // All errors are collected so that one validation reports every missing setting at
            // once.
            List<Exception> exs = new();

            if (this.GenerateTokenRequest == default)
                exs.Add(new ArgumentException($"{nameof(this.GenerateTokenRequest)} cant't be null", nameof(this.GenerateTokenRequest)));

            // The null-conditional also flags TokenPath when GenerateTokenRequest is null, so both
            // errors are reported.
            if (string.IsNullOrWhiteSpace(this.GenerateTokenRequest?.TokenPath))
                exs.Add(new ArgumentException($"{nameof(this.GenerateTokenRequest)}.{nameof(this.GenerateTokenRequest.TokenPath)} cant't be null", nameof(this.GenerateTokenRequest)));

            if (this.NewRequest == default)
                exs.Add(new ArgumentException($"{nameof(this.NewRequest)} cant't be null", nameof(this.NewRequest)));

            ex = exs.ToAggregateException();

            // Valid only when no errors were collected, assuming ToAggregateException returns null
            // for an empty list.
            return ex == default;
        }
        #endregion
    }
}
