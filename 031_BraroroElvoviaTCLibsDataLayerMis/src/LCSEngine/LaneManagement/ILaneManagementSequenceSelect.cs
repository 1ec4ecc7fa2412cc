/*
 * Marks a lane management query through the non-generic IQuery interface.
 */
using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.LCSEngine.LaneManagement
{
    public interface ILaneManagementSequenceSelect : IQuery
    {
    }
}
