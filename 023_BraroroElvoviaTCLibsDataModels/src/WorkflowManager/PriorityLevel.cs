namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    /// <summary>
    /// Lookup record pairing a priority level id with its description.
    /// </summary>
    public class PriorityLevel
    {
        public int PriorityLevelId { get; set; }

        public string Description { get; set; }
    }
}
