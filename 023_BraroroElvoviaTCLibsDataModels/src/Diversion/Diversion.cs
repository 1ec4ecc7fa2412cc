/*
 * Describes a diversion scenario with its paths, linked event and activation state.
 */
using System;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Diversion
{
    public class Diversion
    {
        public int DiversionId { get; set; }
        public String Description { get; set; }
        public String Guid { get; set; }
        /// <summary>
        /// PathList starts as an empty list, so paths can be added without a null check.
        /// </summary>
        public List<Path> PathList { get; set; } = new List<Path>();
        /// <summary>
        /// Type is fixed for every instance, while Code is the id as text, so a DiversionId of 42
        /// gives "42".
        /// </summary>
        public String Type { get { return "DIVERSION_SCENARIO"; } }
        public String Code { get { return DiversionId.ToString().Trim() ?? ""; } }
        public Int32 ScenarioExtId { get; set; }
        public String ScenarioDescription { get; set; }
        public Int32? EventId { get; set; }
        public String EventCode { get; set; }
        public DateTime? LastActivationDate { get; set; }
        public Boolean IsActive { get; set; }
    }
}
