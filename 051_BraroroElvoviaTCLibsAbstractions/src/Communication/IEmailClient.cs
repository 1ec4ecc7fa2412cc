/*
 * Sends a message described by EmailData asynchronously, yielding a boolean result.
 */
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Communication
{
    public interface IEmailClient
    {
        Task<bool> Send(EmailData value);
    }
}
