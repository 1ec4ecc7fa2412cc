/*
 * String-only record that ties a signal group's GUID, type, progress ID and description to a
 * controller GUID.
 */
using System;

namespace Braroro.Elvovia.TC.Libs.DataModels.UTCInterface
{
    public class SignalGroupInfo
    {
        public string ControllerGUID { get; set; }
        public string Type { get; set; }
        public string GUID { get; set; }
        public string ProgressID { get; set; }
        public string Description { get; set; }
    }
}
