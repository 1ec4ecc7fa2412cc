/*
 * Flattens one diversion, one of its paths and one of its arcs into a single row, repeating the
 * diversion and path fields for every arc. The fields mirror those of Diversion, Path and Arc,
 * with ScenarioIsActive in place of IsActive.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Diversion
{
    public class DiversionPathArc
    {
        public int DiversionId { get; set; }
        public String Description { get; set; }
        public int ScenarioExtId { get; set; }
        public String Guid { get; set; }
        public int PathId { get; set; }
        public int Compliance { get; set; }
        public Int32 ArcId { get; set; }
        public Int32 Index { get; set; }
        public double ArcX { get; set; }
        public double ArcY { get; set; }
        public String ScenarioDescription { get; set; }
        public Int32? EventId { get; set; }
        public String EventCode { get; set; }
        public String ArcExternalId { get; set; }
        public Boolean ScenarioIsActive { get; set; }
    }
}
