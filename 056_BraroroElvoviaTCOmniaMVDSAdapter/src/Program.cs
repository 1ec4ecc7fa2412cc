/*
 * Entry point that awaits the shared service program and passes it the dependency factory's static
 * instance to resolve the registered services.
 */
using Braroro.Elvovia.TC.Libs.MicroserviceChassis;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Omnia.MVDSAdapter
{
  public static class Program
  {
    public static async Task Main()
    {
      await ServiceProgram.Main(DependencyFactory.Instance);
    }
  }
}
