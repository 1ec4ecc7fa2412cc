/*
 * Row shape for PathSelect: one path with its id, name, GUID and the vendor id read as ExternalId.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Archive
{
    public class PathDto
    {
        public int Id_Path { get; set; }

        public string Name { get; set; }

        public string GUID { get; set; }
        public string ExternalId { get; set; }
    }
}
