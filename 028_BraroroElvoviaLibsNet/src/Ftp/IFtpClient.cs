namespace Braroro.Elvovia.Libs.Net.Ftp
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Defines basic primitives to connect with FTP servers
	/// </summary>
	public interface IFtpClient
	{
		/// <summary>
		/// Connects to the server
		/// </summary>
		/// <param name="connection">Connection</param>
		/// <param name="timeout">Connection timeout, defaults to 20 seconds</param>
		void Connect(IFtpConnection connection, int timeout = 20 * 1000);

		/// <summary>
		/// Enumerates all files and paths in the specified directory in the FTP server
		/// </summary>
		/// <param name="remotePath">Remote path to search, defaults to the root</param>
		/// <returns>List of files and paths found</returns>
		IEnumerable<string> List(string remotePath = null);

		/// <summary>
		/// Downloads from FTP to a buffer
		/// </summary>
		/// <param name="type">Type of the returned instance</param>
		/// <param name="remotePath">Path to read</param>
		/// <returns>A file of type <paramref name="type"/></returns>
		object Download(Type type, string remotePath);

		/// <summary>
		/// Downloads from FTP to a buffer
		/// </summary>
		/// <typeparam name="T">Type of return value</typeparam>
		/// <param name="path">Path to read</param>
		/// <returns>A file of type <typeparamref name="T"/></returns>
		T Download<T>(string path);

		/// <summary>
		/// Downloads from FTP to a file
		/// </summary>
		/// <param name="remotePath">Path to read</param>
		/// <param name="localPath">Path to the file to create</param>
		void Download(string remotePath, string localPath);

		/// <summary>
		/// Uploads a file to FTP from a file
		/// </summary>
		/// <param name="localPath">Path to the file to upload</param>
		/// <param name="remotePath">Path to the file to overwrite in the FTP</param>
		void Upload(string localPath, string remotePath);

		/// <summary>
		/// Uploads a file to FTP from a buffer
		/// </summary>
		/// <param name="buffer">Buffer with data</param>
		/// <param name="remotePath">Path to the file to overwrite in the FTP</param>
		void Upload(byte[] buffer, string remotePath);
	}
}
