/*
 * Plain record of a GUID string, a description and an external id.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    public class OptimaKpi
    {
        public string GUID { get; set; }

        public string Description { get; set; }

        public string ExternalId { get; set; }
    }
}
