/*
 * Carries an optional reason and auto-recovery flag for connection events. The two-argument
 * constructor chains to the one-argument one, and any unset value stays null or false.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.PubSub.Events
{
    public class ConnectionEventArgs : EventArgs
    {
        public ConnectionEventArgs()
        {
        }

        public ConnectionEventArgs(string reason)
        {
            Reason = reason;
        }

        public ConnectionEventArgs(string reason, bool autoRecovery) : this(reason)
        {
            AutoRecovery = autoRecovery;
        }

        public string Reason { get; }

        public bool AutoRecovery { get; }
    }
}
