using System;

namespace Braroro.Elvovia.TC.Libs.PubSub
{
    /// <summary>
    /// Represents <see cref="EventArgs"/> for <see cref="IPubSubObjectBroker"/> connection events.
    /// </summary>
    public class PubSubConnectionEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PubSubConnectionEventArgs"/> classs.
        /// </summary>
        /// <param name="reason">The connection event reason.</param>
        public PubSubConnectionEventArgs(string reason = null)
        {
            // Reason may be null, since the parameter defaults to null. Handlers should not assume
            // the text is present for every connection event.
            Reason = reason;
        }

        /// <summary>
        /// Represents the connection event reason.
        /// </summary>
        public string Reason { get; }
    }
}
