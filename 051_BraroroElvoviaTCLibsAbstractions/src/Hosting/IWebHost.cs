/*
 * Contract for a web host with a single Start operation.
 */
namespace Braroro.Elvovia.TC.Libs.Abstractions.Hosting
{
    public interface IWebHost
    {
        void Start();
    }
}
