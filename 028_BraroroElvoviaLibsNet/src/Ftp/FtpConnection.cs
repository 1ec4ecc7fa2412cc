namespace Braroro.Elvovia.Libs.Net.Ftp
{
	/// <summary>
	/// Ftp connection definition
	/// </summary>
	public class FtpConnection : IFtpConnection
	{
		/// <inheritdoc />
		public string Url { get; set; }

		/// <inheritdoc />
		public string Username { get; set; }

		/// <inheritdoc />
		public string Password { get; set; }

		/// <inheritdoc />
		public int Port { get; set; } = 21;
	}
}
