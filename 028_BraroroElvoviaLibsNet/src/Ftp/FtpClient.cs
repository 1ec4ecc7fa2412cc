namespace Braroro.Elvovia.Libs.Net.Ftp
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Net;
	using Braroro.Elvovia.Libs.IO;

	/// <summary>
	/// FTP client
	/// </summary>
	public class FtpClient : IFtpClient
	{
		private readonly IFileHelper fileHelper;
		private IFtpConnection connection;
		/// <summary>
		/// Milliseconds; 20000 is 20 seconds, used until Connect sets another value.
		/// </summary>
		private int timeout = 20000;

		/// <summary>
		/// Loaders implementation for supported file types
		/// </summary>
		private static readonly IDictionary<Type, Func<Stream, object>> supportedFileLoaders = new Dictionary<Type, Func<Stream, object>>
		{
			{ typeof(string), stream => ReadString(stream) },
			{ typeof(byte[]), stream => ReadByteArray(stream) },
			{ typeof(Stream), stream => ReadStream(stream) },
		};

		/// <summary>
		/// Initializes a new instance of <see cref="FtpClient"/> class.
		/// </summary>
		public FtpClient(IFileHelper fileHelper)
		{
			this.fileHelper = fileHelper ?? throw new ArgumentNullException(nameof(fileHelper));
		}

		/// <summary>
		/// Connects to the server
		/// </summary>
		/// <param name="connection">Connection</param>
		/// <param name="timeout">Connection timeout, defaults to 20 seconds</param>
		public void Connect(IFtpConnection connection, int timeout = 20000)
		{
			this.connection = connection ?? throw new ArgumentNullException(nameof(connection));
			this.timeout = timeout;
		}

		/// <summary>
		/// Enumerates all files and paths in the specified directory in the FTP server
		/// </summary>
		/// <param name="remotePath">Remote path to search, defaults to the root</param>
		/// <returns>List of files and paths found</returns>
		public IEnumerable<string> List(string remotePath = null)
		{
			// The method is an iterator, so no request is sent until the caller starts
			// enumerating, and the response stays open until enumeration ends or is disposed.
			using (var response = this.GetRequest(WebRequestMethods.Ftp.ListDirectoryDetails, remotePath).GetResponse())
			using (var stream = response.GetResponseStream())
			using (var reader = new StreamReader(stream))
			{
				// Each raw line of the detailed listing is yielded unparsed, so its format depends
				// on the server.
				while (reader.ReadLine() is string line)
				{
					yield return line;
				}

				response.Close();
				stream.Close();
				reader.Close();
			}
		}

		/// <summary>
		/// Downloads from FTP to a buffer
		/// </summary>
		/// <typeparam name="T">Type of return value</typeparam>
		/// <param name="path">Path to read</param>
		/// <returns>A file of type <typeparamref name="T"/></returns>
		public T Download<T>(string path)
		{
			// Throws InvalidCastException if the loader's result cannot be cast to T.
			return (T)this.Download(typeof(T), path);
		}

		/// <summary>
		/// Downloads from FTP to a buffer
		/// </summary>
		/// <param name="type">Type of the returned instance</param>
		/// <param name="remotePath">Path to read</param>
		/// <returns>A file of type <paramref name="type"/></returns>
		public object Download(Type type, string remotePath)
		{
			// The request is sent before the type is checked, so an unsupported type still costs a
			// download round trip.
			using (var response = this.GetRequest(WebRequestMethods.Ftp.DownloadFile, remotePath).GetResponse())
			using (var stream = response.GetResponseStream())
			{
				if (!supportedFileLoaders.TryGetValue(type, out Func<Stream, object> loaderImplementation))
				{
					throw new ArgumentException($"{nameof(FtpClient)}::{nameof(this.Download)}::The type {type} is not supported");
				}

				// For Stream the loader returns an in-memory copy, which stays usable after the using
				// blocks dispose the response stream.
				return loaderImplementation(stream);
			}
		}

		/// <summary>
		/// Downloads from FTP to a file
		/// </summary>
		/// <param name="remotePath">Path to read</param>
		/// <param name="localPath">Path to the file to create</param>
		public void Download(string remotePath, string localPath)
		{
			using (var response = this.GetRequest(WebRequestMethods.Ftp.DownloadFile, remotePath).GetResponse())
			using (var responseStream = response.GetResponseStream())
			using (var targetStream = this.fileHelper.CreateFile(localPath))
			{
				responseStream.CopyTo(targetStream);
			}
		}

		/// <summary>
		/// Uploads a file to FTP from a file
		/// </summary>
		/// <param name="localPath">Path to the file to upload</param>
		/// <param name="remotePath">Path to the file to overwrite in the FTP</param>
		public void Upload(string localPath, string remotePath)
		{
			// The request stream is opened before the local file, so a failure to read the local
			// file happens after the remote upload has started.
			using (Stream outStream = this.GetRequest(WebRequestMethods.Ftp.UploadFile, remotePath).GetRequestStream())
			using (var fileStream = this.fileHelper.LoadFile<Stream>(localPath))
			{
				fileStream.CopyTo(outStream);
			}
		}

		/// <summary>
		/// Uploads a file to FTP from a buffer
		/// </summary>
		/// <param name="buffer">Buffer with data</param>
		/// <param name="remotePath">Path to the file to overwrite in the FTP</param>
		public void Upload(byte[] buffer, string remotePath)
		{
			var outStream = (FtpWebRequest)this.GetRequest(WebRequestMethods.Ftp.UploadFile, remotePath);

			// Active mode is forced for buffer uploads only; the other methods keep the request's
			// default.
			outStream.UsePassive = false;
			// Declaring the length up front lets the server know the full size; a null buffer
			// throws here.
			outStream.ContentLength = buffer.Length;

			using (var inputStream = new MemoryStream(buffer))
			using (var outputStream = outStream.GetRequestStream())
			{
				inputStream.CopyTo(outputStream);
			}
		}

		private static Stream ReadStream(Stream stream)
		{
			var ms = new MemoryStream();
			stream.CopyTo(ms);
			ms.Position = 0;
			return ms;
		}

		private static byte[] ReadByteArray(Stream stream)
		{
			using (var ms = new MemoryStream())
			{
				int read = 0;
				do
				{
					byte[] chunk = new byte[1024];
					// The loop stops on the first read of zero bytes, which marks the end of the
					// stream.
					read = stream.Read(chunk, 0, 1024);
					ms.Write(chunk, 0, read);
				}
				while (stream.CanRead && read > 0);

				return ms.ToArray();
			}
		}

		private static string ReadString(Stream stream)
		{
			using (var textReader = new StreamReader(stream))
			{
				return textReader.ReadToEnd();
			}
		}

		private WebRequest GetRequest(string method, string path)
		{
			if (this.connection == null)
			{
				throw new ArgumentException("Connection can't be null");
			}

			var url = this.GetUri(path);
			// 21 is the default FTP port; any other value overrides the port given in the URL.
			if (this.connection.Port != 21)
			{
				var builder = new UriBuilder(url)
				{
					Port = this.connection.Port,
				};

				url = builder.Uri;
			}

			try
			{
				var request = WebRequest.Create(url);
				request.Method = method;
				request.Credentials = new NetworkCredential(this.connection.Username, this.connection.Password);
				request.Timeout = this.timeout;

				return request;
			}
			catch (Exception ex)
			{
				// Only errors while building the request are wrapped; failures during GetResponse
				// or GetRequestStream surface unwrapped.
				throw new FtpConnectionException($"Connection fails to {url}", ex);
			}
		}

		private Uri GetUri(string path)
		{
			if (path == null)
			{
				return new Uri(this.connection.Url);
			}
			else
			{
				return new Uri(new Uri(this.connection.Url), path);
			}
		}
	}
}
