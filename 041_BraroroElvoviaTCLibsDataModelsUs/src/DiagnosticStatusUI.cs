/*
 * Serializable record tying an AssetUI to a Status object and a DateTimeUI stamp.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UserInterface
{
    [Serializable]
    public class DiagnosticStatusUI
    {
        public AssetUI Asset { get; set; }

        public StatusUI Status { get; set; }

        public DateTimeUI StatusTime { get; set; }
    }
}
