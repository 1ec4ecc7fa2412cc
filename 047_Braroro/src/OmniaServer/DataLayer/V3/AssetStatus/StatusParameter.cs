// The main server's asset status DTO (another system): one parameter of a status.
namespace OmniaServer.DataLayer.V3.AssetStatus
{
    public class StatusParameter
    {
        public string Parameter { get; set; }
        public string Value { get; set; }
    }
}
