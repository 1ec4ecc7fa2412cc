namespace AdamAdapter.Abstractions.Mappers
{
    /// <summary>
    /// An object of the main server's list as read by IAdamRestClient.GetObjectList; no caller reads
    /// a member of it yet, so it holds none.
    /// </summary>
    public class ObjectJson
    {
    }
}
