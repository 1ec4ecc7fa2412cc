/*
 * Exposes a read-only DateTime timestamp for a message to implementers.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public interface IMessageTime
    {
        DateTime Time { get; }
    }
}
