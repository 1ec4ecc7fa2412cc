namespace Braroro.Elvovia.TC.Omnia.DataLakeAdapter.DataModel
{
    /// <summary>
    /// A child of an aligned asset (a detector of a controller), by type and GUID.
    /// </summary>
    public class ChildObjectData
    {
        public ChildObjectData(string type, string guid)
        {
            Type = type;
            GUID = guid;
        }

        public string Type { get; set; }

        public string GUID { get; set; }
    }
}
