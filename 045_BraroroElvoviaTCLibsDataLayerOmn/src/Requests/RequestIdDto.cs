/*
 * One-field row shape for queries that return only request IDs.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Requests
{
    public class RequestIdDto
    {
        public int RequestID { get; set; }
    }
}
