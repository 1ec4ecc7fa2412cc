/*
 * Wraps a scheduled request as a single JSON string.
 */
using System;


namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    [Serializable]
    public class OpenScheduledHTOverRequest
    {
        public string ScheduledHTOverRequestJSON { get; set; }
    }
}
