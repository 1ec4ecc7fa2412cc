namespace Braroro.Elvovia.TC.Omnia.SignalFeedbackExporter
{
    using System.Threading.Tasks;
    using Braroro.Elvovia.Libs.MicroserviceBase;

    /// <summary>
    /// Program.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Program entry point.
        /// </summary>
        /// <param name="args">Program argument.</param>
        /// <returns>Returns nothing.</returns>
        public static async Task Main(string[] args)
        {
            // The host process is driven entirely by the services and types registered in
            // DependencyFactory.
            await ServiceProgram.Main(DependencyFactory.Instance);
        }
    }
}
