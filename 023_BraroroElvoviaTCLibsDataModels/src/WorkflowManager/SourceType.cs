namespace Braroro.Elvovia.TC.Libs.DataModels.WorkflowManager
{
    /// <summary>
    /// Lookup record pairing a source type id with its description.
    /// </summary>
    public class SourceType
    {
        public int SourceTypeId { get; set; }

        public string Description { get; set; }
    }
}
