/*
 * Declares one parameterless read that returns a sequence of ElectronicSignMudules records for the
 * electronic signs server.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.OPCUAElectronicSignsServer;

namespace Braroro.Elvovia.TC.Libs.DataLayer.OPCUAElectronicSignsServer
{
    public interface IOPCUAElectronicSignsServerProvider
    {
        IEnumerable<ElectronicSignMudules> SelectElectronicSignMudules();
    }
}
