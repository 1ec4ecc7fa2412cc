using System;

namespace Braroro.Elvovia.TC.Libs.Abstractions.TcpClient
{
    /// <summary>
    /// Connection event arguments class
    /// </summary>
    public sealed class ConnectionEventArgs : EventArgs
    {
        /// <summary>
        /// Constructor with id
        /// </summary>
        /// <param name="id">id</param>
        public ConnectionEventArgs(string id)
        {
            // The id is stored exactly as given; null is accepted.
            Id = id;
        }

        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; }
    }
}
