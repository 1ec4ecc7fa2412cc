using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    /// <summary>
    ///     This interface is used for insert EamsGisAlignmentStatus
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface IEamsGisAlignmentStatusInsert<T>
        where T : EamsGisAlignmentStatusDto
    {
        /// <summary>
        ///     Executes insert.
        /// </summary>
        bool Execute(T dto);
    }
}
