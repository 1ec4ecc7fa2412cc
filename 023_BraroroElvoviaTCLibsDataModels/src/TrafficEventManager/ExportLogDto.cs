/*
 * Logs one export: the full and dynamic file names, the user, when it was dated and sent, and when
 * processing started and ended.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.TrafficEventManager
{
    public class ExportLogDto
    {
        public String FullPathFileName { get; set; }

        public DateTime Date { get; set; }

        public DateTime Sent { get; set; }

        public String DynamicFileName { get; set; }

        public Int32 UserId { get; set; }

        public DateTime StartProcessing { get; set; }

        public DateTime EndProcessing { get; set; }
    }
}
