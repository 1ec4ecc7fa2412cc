using System;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Data Source. Registers where an update originated
    /// </summary>
    [DataContract, Serializable]
    public class DataSource
    {
        /// <summary>
        /// Parameterless constructor for deserialization.
        /// </summary>
        public DataSource()
        {
        }

        /// <summary>
        /// Owner must be non-null.
        /// </summary>
        public DataSource(DataSourceType type, string owner)
        {
            Type = type;
            Owner = owner ?? throw new ArgumentNullException(nameof(owner));
        }

        /// <summary>
        /// Data source type
        /// </summary>
        [DataMember(IsRequired = false)]
        public DataSourceType Type { get; set; }
        
        /// <summary>
        /// Data source entity reference
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Owner { get; set; }
    }
}
