/*
 * Serializable name/value string pair used for command, alarm and status parameters. The
 * parameterless constructor leaves both values null.
 */
using System;

namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    [Serializable]
    public class ParameterData
    {
        public ParameterData()
        {
        }

        public ParameterData(string parameter, string value)
        {
            Parameter=parameter;
            Value=value;
        }

        public string Parameter { get; set; }

        public string Value { get; set; }
    }
}
