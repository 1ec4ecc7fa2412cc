using System.Collections;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    /// <summary>
    ///     This interface is used for select EamsGisAlignmentStatus
    /// </summary>
    public interface IEamsGisAlignmentStatusWithWhereClause
    {
        /// <summary>
        ///     Gets/sets alignment status where clause.
        /// </summary>
        string WhereClause { get; set; }

        /// <summary>
        ///     Executes join and select.
        /// </summary>
        IEnumerable Execute();
    }
}
