using System.Collections;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    /// <summary>
    /// This interface is used for select EamsGisAlignmentStatus
    /// </summary>
    public interface IEamsGisAlignmentStatusSelect
    {
        /// <summary>
        ///     Gets/sets alignment status id.
        /// </summary>
        int AlignmentStatusId { get; set; }

        /// <summary>
        ///     Executes join and select.
        /// </summary>
        IEnumerable Execute();
    }
}
