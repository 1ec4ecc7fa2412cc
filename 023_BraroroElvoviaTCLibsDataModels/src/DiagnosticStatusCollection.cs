/*
 * Message collection of diagnostic statuses, with constructors for no items, many items or a
 * single item.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Braroro.Elvovia.TC.Libs.DataModels
{
    /// <summary>
    /// Collection of Status
    /// </summary>
    [DataContract]
    [CollectionDataContract(ItemName = nameof(DiagnosticStatus), IsReference = true)]
    [Serializable]
    public class DiagnosticStatusCollection : MessageCollectionBase<DiagnosticStatus>
    {
        public DiagnosticStatusCollection()
        {
        }

        public DiagnosticStatusCollection(IEnumerable<DiagnosticStatus> items) : base(items)
        {
        }
        
        /// <summary>
        /// Wraps the single status in a one-element array for the base constructor.
        /// </summary>
        public DiagnosticStatusCollection(DiagnosticStatus item) : base(new[]{item})
        {
        }
    }
}
