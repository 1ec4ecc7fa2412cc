using Braroro.Elvovia.TC.Libs.Abstractions.Util;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.Abstractions.Config
{
    /// <summary>
    /// Hintergrund Aufgaben Konfiguration Einstellungen
    /// </summary>
    public abstract class TaskConfig : ITaskConfig
    {
        /// <summary>
        /// Timer Einstellung
        /// </summary>
        public TimerOptions Timer { get; set; }

        /// <summary>
        /// Datenbank Warteschlangen
        /// </summary>
        public List<string> Queues { get; set; }

        /// <summary>
        /// Status, ob die Hintergrund Aufgabe aktiviert ist.
        /// Es ist keine Pflichteinstellung. 
        /// Wenn dieser Wert ignoriert wird, dann wird das Hintergrund Aufgabe aktiviert.
        /// </summary>
        public bool Enabled { get; set; } = true;
    }
}
