/*
 * Represents a subsystem using only the fields inherited from DeviceDtoBase.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.System
{
    public class SystemDto : DeviceDtoBase
    {
    }
}
