/*
 * Sends a text message to one recipient or to a sequence of recipients asynchronously, each call
 * yielding a boolean.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Communication
{
    public interface ISmsClient
    {
        Task<bool> Send(string recipient, string message);

        Task<bool> Send(IEnumerable<string> recipients, string message);
    }
}
