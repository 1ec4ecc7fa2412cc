/*
 * Serializable batch of command activations, tagged with a type and a GUID. The list starts out
 * empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    [Serializable]
    public class CommandActivationCollection:IData
    {
        public string Type { get; set; }

        public string GUID { get; set; }

        public List<CommandActivationData> CommandActivations { get; set; } = new List<CommandActivationData>();
    }
}
