/*
 * Entry point: starts the shared microservice host with this service's dependency factory
 * singleton and waits for it to finish.
 */
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.Libs.MicroserviceBase;

namespace Braroro.Elvovia.TC.Omnia.SremManager
{
    public static class Program
    {
        public static async Task Main()
        {
            await ServiceProgram.Main(DependencyFactory.Instance);
        }
    }
}
