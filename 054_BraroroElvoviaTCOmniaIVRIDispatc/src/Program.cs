/*
 * Entry point: hands the DependencyFactory singleton and the arguments to ServiceProgram.Main,
 * which starts the registered hosted service.
 */
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.MicroserviceChassis;
using System.Threading.Tasks;

namespace Braroro.Elvovia.TC.Omnia.IVRIDispatcherAdapter
{
    public static class Program
    {
        #region Methods

        public static async Task Main(string[] args) => await ServiceProgram.Main(DependencyFactoryBase<DependencyFactory>.Instance, args);

        #endregion
    }
}
