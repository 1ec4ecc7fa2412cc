using System;
using System.Threading.Tasks;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using Braroro.Elvovia.TC.Libs.MicroserviceChassis;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter
{
    /// <summary>
    /// Class Program is the entry point of this program.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Represents the entry point.
        /// </summary>
        public static async Task Main() => await ServiceProgram.Main(DependencyFactory.Instance);
    }
}
