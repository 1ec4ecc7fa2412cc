namespace Braroro.Elvovia.TC.Omnia.RtmsAdapter.Data.Models
{
    /// <summary>
    /// A stored key and value, such as "LastRun"; the key is Key.
    /// </summary>
    public class ConfigDB
    {
        public string Key { get; set; }

        public string Value { get; set; }
    }
}
