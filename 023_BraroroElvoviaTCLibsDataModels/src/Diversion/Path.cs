/*
 * One path of a diversion with its compliance value and arc list, which stays null until set.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Diversion
{
    public class Path
    {
        public int PathId { get; set; }
        public int Compliance { get; set; }
        public List<Arc> ArcList { get; set; }
    }
}
