/*
 * Holds one device parameter as a key and value, with an optional Id.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public class BaseParameterDto
    {
        public int? Id { get; set; }
        public string ParameterKey { get; set; }
        public string ParameterValue { get; set; }
    }
}
