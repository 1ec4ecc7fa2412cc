using Renci.SshNet;
using Renci.SshNet.Sftp;
using System;
using System.Collections.Generic;
using System.IO;
using Braroro.Elvovia.Libs.IO.Streams;

namespace Braroro.Elvovia.Libs.Net.Ftp
{
    /// <summary>
    /// Sftp client manager
    /// </summary>
    public class SftpClient : ISFtpClient
    {
        private IFtpConnection connection;
        private Renci.SshNet.SftpClient sftpClient;
        /// <summary>
        /// The default is in milliseconds, so 20000 is 20 seconds.
        /// </summary>
        private int timeout = 20000;

        /// <summary>
        /// Prepare the client for the given connection
        /// </summary>
        /// <param name="connection">given ftp connection object</param>
        /// <param name="timeout">optional timeout value</param>
        public void Connect(IFtpConnection connection, int timeout = 20000)
        {
            this.connection = connection ?? throw new ArgumentNullException("connection");
            this.timeout = timeout;

            // The inner client is rebuilt on every call, so a later Connect with other details
            // or another timeout takes effect.
            sftpClient?.Dispose();
            sftpClient = GetSftpClient();
        }

        /// <summary>
        /// Not supported
        /// </summary>
        /// <param name="type"></param>
        /// <param name="remotePath"></param>
        /// <returns></returns>
        /// <exception cref="NotSupportedException"></exception>
        public object Download(Type type, string remotePath)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// download a file as byte array
        /// </summary>
        /// <typeparam name="T">byte[]</typeparam>
        /// <param name="path">the source path to download</param>
        /// <returns>the file content as byte array</returns>
        public T Download<T>(string path)
        {
            if (sftpClient == null)
            {
                throw new Exception("SftpClient::Download::Client not initialized");
            }

            if (!sftpClient.IsConnected)
            {
                // Connects on demand. Each download opens a session that is closed again below, so
                // every call pays for a fresh connect.
                sftpClient?.Connect();
            }

            // Checked again after connecting, so a failed connect ends in a clear error instead of
            // failing inside DownloadFile.
            if (!sftpClient.IsConnected)
            {
                throw new Exception("SftpClient::Download::Client not connected");
            }

            object result;
            Type downloadType = typeof(T);
            // Only byte[] is accepted as the result type; any other T is rejected.
            if (downloadType == typeof(byte[]))
            {
                using (var ms = new MemoryStream())
                {
                    sftpClient.DownloadFile(path, ms);
                    if (sftpClient.IsConnected)
                    {
                        // The whole file is already in the memory stream, so the session can close
                        // before the bytes are copied out.
                        sftpClient?.Disconnect();
                    }

                    result = ms.ToArray();
                }
            }
            else
            {
                // Closes the session before throwing so an unsupported type does not leave it
                // open.
                if (sftpClient.IsConnected)
                {
                    sftpClient?.Disconnect();
                }

                throw new ArgumentException($"{nameof(SftpClient)}::{nameof(Download)}::The type {typeof(T)} is not supported");
            }

            // This cast always succeeds because result is set only when T is byte[].
            return (T)result;
        }

        /// <summary>
        /// Not supported
        /// </summary>
        /// <param name="remotePath"></param>
        /// <param name="localPath"></param>
        /// <exception cref="NotSupportedException"></exception>
        public void Download(string remotePath, string localPath)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported
        /// </summary>
        /// <param name="remotePath"></param>
        /// <returns></returns>
        /// <exception cref="NotSupportedException"></exception>
        public IEnumerable<string> List(string remotePath = null)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported
        /// </summary>
        /// <param name="localPath"></param>
        /// <param name="remotePath"></param>
        /// <exception cref="NotSupportedException"></exception>
        public void Upload(string localPath, string remotePath)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Not supported
        /// </summary>
        /// <param name="buffer"></param>
        /// <param name="remotePath"></param>
        /// <exception cref="NotSupportedException"></exception>
        public void Upload(byte[] buffer, string remotePath)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Get client, please dispose on your own
        /// </summary>
        /// <returns></returns>
        private Renci.SshNet.SftpClient GetSftpClient()
        {
            return new Renci.SshNet.SftpClient(
              connection.Url.Replace("ftp://", ""),
              connection.Port,
              connection.Username,
              connection.Password)
            { OperationTimeout = TimeSpan.FromMilliseconds(timeout) };
        }

        /// <summary>
        /// Destructor of object
        /// </summary>
        ~SftpClient()
        {
            // The finalizer closes any open session and releases the inner client when this object
            // is collected.
            if (sftpClient != null)
            {
                if (sftpClient.IsConnected)
                {
                    sftpClient.Disconnect();
                }
                sftpClient.Dispose();
                sftpClient = null;
            }
        }
    }
}
