/*
 * Command payload holding the distinct instance ids whose send count gets incremented.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Notifications
{
    class IncrementSendCountCmd
    {
        public HashSet<int> Instances { get; set; }
    }
}
