/*
 * Carries a variable message sign panel between the SQL statements and the mapper, adding panel
 * settings to the BaseDto fields.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    public class VariableMessageSignDto : BaseDto
    {
        [MapToParameter]
        public int? DeviceTypeId { get; set; }

        [MapToParameter]
        public string DeviceType { get; set; }

        [MapToParameter]
        public bool IsVirtual { get; set; }

        [MapToParameter]
        public bool IsHistoryEnabled { get; set; }

        [MapToParameter]
        public bool CombineMaxPriorityMessages { get; set; }
                
        [MapToParameter]
        public int? CommunicationsTimeout { get; set; }

        [MapToParameter]
        public bool? DisabledDiagnosticStatusValidation { get; set; }


        [MapToParameter]
        public string Modules { get; set; }

        /// <summary>
        /// The panel's disabled flag, kept apart from Deleted.
        /// </summary>
        public bool Disabled { get; set; }
    }
}
