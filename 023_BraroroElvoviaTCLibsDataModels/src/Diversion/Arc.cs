/*
 * Holds one arc point: its id, its place in a sequence, X and Y coordinates and an external id.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.Diversion
{
    public class Arc
    {
        public Int32 ArcId { get; set; }
        public Int32 Index { get; set; }
        public double ArcX { get; set; }
        public double ArcY { get; set; }
        public String ArcExternalId { get; set; }
    }
}
