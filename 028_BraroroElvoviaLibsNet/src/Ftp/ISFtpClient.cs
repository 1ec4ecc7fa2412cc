namespace Braroro.Elvovia.Libs.Net.Ftp
{
	/// <summary>
	/// Defines the primitives of an SFTP client; the same as <see cref="IFtpClient"/>, over SSH
	/// </summary>
	public interface ISFtpClient : IFtpClient
	{
	}
}
