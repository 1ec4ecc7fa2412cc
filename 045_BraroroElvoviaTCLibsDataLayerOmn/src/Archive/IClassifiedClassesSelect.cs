/*
 * Generic query over ClassifiedClassesBaseDto subtypes that takes a nullable parameter id and a
 * device type.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public interface IClassifiedClassesSelect<T> : IQuery<T> where T : ClassifiedClassesBaseDto
    {
        int? ParameterId { get; set; }
        DeviceType Type { get; set; }
    }
}
