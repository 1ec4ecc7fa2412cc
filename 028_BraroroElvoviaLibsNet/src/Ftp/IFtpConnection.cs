namespace Braroro.Elvovia.Libs.Net.Ftp
{
	/// <summary>
	/// Ftp connection definition
	/// </summary>
	public interface IFtpConnection
	{
		/// <summary>
		/// URL of the server
		/// </summary>
		string Url { get; }

		/// <summary>
		/// Username for the connection
		/// </summary>
		string Username { get; }

		/// <summary>
		/// Password for the connection
		/// </summary>
		string Password { get; }

		/// <summary>
		/// Gets or sets the port
		/// </summary>
		int Port { get; set; }
	}
}
