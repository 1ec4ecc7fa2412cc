namespace Braroro.Elvovia.Libs.Net.Ftp
{
	using System;

	/// <summary>
	/// Extensions for the <see cref="IFtpClient"/>
	/// </summary>
	public static class IFtpClientExtensions
	{
		/// <summary>
		/// Tryes to downloads from FTP to a buffer, returns false if it fails
		/// </summary>
		/// <param name="client">FTP Client</param>
		/// <param name="filePath">Path to read</param>
		/// <param name="bytes">The contents of the file</param>
		/// <param name="exception">Exception, if it fails</param>
		/// <returns>Returns true if successful</returns>
		public static bool TryDownload(this IFtpClient client, string filePath, out byte[] bytes, out Exception exception)
		{
			try
			{
				// Any failure, including an unsupported or unconnected client, is caught and
				// returned through the out parameter instead of thrown.
				bytes = client.Download<byte[]>(filePath);
				exception = null;

				return true;
			}
			catch (Exception ex)
			{
				bytes = null;
				exception = ex;

				return false;
			}
		}
	}
}
