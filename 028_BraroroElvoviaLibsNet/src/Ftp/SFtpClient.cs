namespace Braroro.Elvovia.Libs.Net.Ftp
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using Renci.SshNet;
	using Renci.SshNet.Sftp;

	/// <summary>
	/// SFTP implementation
	/// </summary>
	public class SFtpClient : ISFtpClient
	{
		private IFtpConnection connection;
		private int timeout = 20000;
		private SftpClient client;

		/// <summary>
		/// Connects to the server
		/// </summary>
		/// <param name="connection">Connection</param>
		/// <param name="timeout">Connection timeout, defaults to 20 seconds</param>
		public void Connect(IFtpConnection connection, int timeout = 20000)
		{
			this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
			this.timeout = timeout;
			// The client is rebuilt on every call, so a later Connect with other details or another
			// timeout takes effect.
			this.client?.Dispose();
			this.client = this.GetSftpClient();
		}

		/// <summary>
		/// Downloads from FTP to a buffer
		/// </summary>
		/// <param name="type">Type of the returned instance</param>
		/// <param name="remotePath">Path to read</param>
		/// <returns>A file of type <paramref name="type"/></returns>
		public object Download(Type type, string remotePath)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Downloads from FTP to a buffer
		/// </summary>
		/// <typeparam name="T">Type of return value</typeparam>
		/// <param name="path">Path to read</param>
		/// <returns>A file of type <typeparamref name="T"/></returns>
		public T Download<T>(string path)
		{
			if (this.client == null)
			{
				throw new Exception($"{nameof(SFtpClient)}::{nameof(Download)}::Client not initialized");
			}

			if (this.client.IsConnected == false)
			{
				// Connection is opened lazily on first download rather than in Connect.
				this.client?.Connect();
			}

			if (this.client.IsConnected == false)
			{
				throw new Exception($"{nameof(SFtpClient)}::{nameof(Download)}::Client not connected");
			}

			T response;
			if (typeof(T) == typeof(byte[]))
			{
				using (MemoryStream ms = new MemoryStream())
				{
					// The connection is closed after each download, so every call reconnects.
					this.client.DownloadFile(path, ms);
					if (this.client.IsConnected == true)
					{
						this.client?.Disconnect();
					}

					response = (T)(object)ms.ToArray();
				}
			}
			else
			{
				// Unsupported types still close the connection before throwing, matching the byte
				// array path.
				if (this.client.IsConnected == true)
				{
					this.client?.Disconnect();
				}

				throw new ArgumentException($"{nameof(SFtpClient)}::{nameof(Download)}::The type {typeof(T)} is not supported");
			}

			return response;
		}

		/// <summary>
		/// Downloads from SFTP to a file
		/// </summary>
		/// <param name="remotePath">Path to read</param>
		/// <param name="localPath">Path to the file to create</param>
		public void Download(string remotePath, string localPath)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Enumerates all files and paths in the specified directory in the FTP server
		/// </summary>
		/// <param name="remotePath">Remote path to search, defaults to the root</param>
		/// <returns>List of files and paths found</returns>
		public IEnumerable<string> List(string remotePath = null)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Uploads a file to FTP from a file
		/// </summary>
		/// <param name="localPath">Path to the file to upload</param>
		/// <param name="remotePath">Path to the file to overwrite in the FTP</param>
		public void Upload(string localPath, string remotePath)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Uploads a file to FTP from a buffer
		/// </summary>
		/// <param name="buffer">Buffer with data</param>
		/// <param name="remotePath">Path to the file to overwrite in the FTP</param>
		public void Upload(byte[] buffer, string remotePath)
		{
			throw new NotSupportedException();
		}

		private SftpClient GetSftpClient()
		{
			var client = new SftpClient(GetHost(this.connection.Url), this.connection.Port, this.connection.Username, this.connection.Password);
			// Applies to each SFTP operation, not to opening the connection.
			client.OperationTimeout = TimeSpan.FromMilliseconds(this.timeout);
			return client;
		}

		private static string GetHost(string url)
		{
			var host = url;
			var schemeIndex = host.IndexOf("://", StringComparison.Ordinal);
			if (schemeIndex >= 0)
			{
				host = host.Substring(schemeIndex + 3);
			}

			var pathIndex = host.IndexOf('/');
			if (pathIndex >= 0)
			{
				host = host.Substring(0, pathIndex);
			}

			return host;
		}

		/// <summary>
		/// The finalizer is the only place the client is disposed; the class has no Dispose method.
		/// </summary>
		~SFtpClient()
		{
			if (this.client != null)
			{
				if (this.client.IsConnected == true)
				{
					this.client.Disconnect();
				}

				this.client.Dispose();
				this.client = null;
			}
		}
	}
}
