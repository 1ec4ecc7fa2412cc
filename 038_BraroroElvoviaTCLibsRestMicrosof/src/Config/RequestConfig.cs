namespace Braroro.Elvovia.TC.Libs.Rest.Microsoft.Config
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Rest;
    
    /// <seealso cref="RestRequest" />
    /// <seealso cref="IRequestConfig" />
    public class RequestConfig : RestRequest, IRequestConfig
    {
        #region Properties

        /// <summary>
        /// Gets a value indicating whether [automatic gzip].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [automatic gzip]; otherwise, <c>false</c>.
        /// </value>
        public bool UseGzipAutomaticDecompression { get; set; }

        /// <summary>
        /// Gets a value indicating whether [bypass HTTPS].
        /// </summary>
        /// <value>
        /// <c>true</c> if [bypass HTTPS]; otherwise, <c>false</c>.
        /// </value>
        public bool BypassHttps { get; set; }

        /// <summary>
        /// Gets the timeout in Ms.
        /// </summary>
        /// <value>
        /// The timeout.
        /// </value>
        public int Timeout { get; set; }

        /// <summary>
        /// Gets the base address.
        /// </summary>
        /// <value>
        /// The base address.
        /// </value>
        public string BaseAddress { get; set; }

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

        #endregion Properties
    }
}
