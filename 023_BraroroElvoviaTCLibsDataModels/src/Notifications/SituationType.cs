/*
 * A GenericType that holds its subsituation types; SubType starts as an empty list, so it is not
 * null by default.
 */
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataModels.Notifications
{
    public class SituationType : GenericType
    {
        public SituationType()
        {
            SubType = new List<SubSituationType>();
        }

        public IEnumerable<SubSituationType> SubType { get; set; }
    }
}
