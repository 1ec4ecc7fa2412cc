/*
 * Declares the same parameterless ElectronicSignMudules read as the provider interface, under its
 * own namespace.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataModels.OPCUAElectronicSignsServer;

namespace Braroro.Elvovia.TC.Libs.DataLayer.OPCUAElectronicSignsServerAgent
{
    public interface IOPCUAElectronicSignsServerAgent
    {
        IEnumerable<ElectronicSignMudules> SelectElectronicSignMudules();
    }
}
