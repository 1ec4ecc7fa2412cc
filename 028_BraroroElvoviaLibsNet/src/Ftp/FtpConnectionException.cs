namespace Braroro.Elvovia.Libs.Net.Ftp
{
	using System;
	using System.Runtime.Serialization;

	/// <summary>
	/// FTP connection concrete class for <see cref="Exception"/>
	/// </summary>
	[Serializable]
	public class FtpConnectionException : Exception
	{
		/// <summary>
		/// Initializes a new instance of <see cref="FtpConnectionException"/> class.
		/// </summary>
		public FtpConnectionException()
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="FtpConnectionException"/> class.
		/// </summary>
		/// <param name="message">Message</param>
		public FtpConnectionException(string message)
			: base(message)
		{
		}

		/// <summary>
		/// Initializes a new instance of <see cref="FtpConnectionException"/> class.
		/// </summary>
		/// <param name="message">Message</param>
		/// <param name="innerException">Inner exception</param>
		public FtpConnectionException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <inheritdoc/>
		protected FtpConnectionException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
