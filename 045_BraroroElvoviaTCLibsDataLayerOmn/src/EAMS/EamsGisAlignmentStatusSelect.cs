/*
 * Reads every column of the alignment-status rows whose AlignmentStatusId equals the id set on the
 * query, and returns them as DTOs through QueryBase.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Collections;
using System.Collections.Generic;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.EAMS
{
    public class EamsGisAlignmentStatusSelect
        : QueryBase<EamsGisAlignmentStatusDto>, IEamsGisAlignmentStatusSelect
    {
        public EamsGisAlignmentStatusSelect(ISqlServerLink link, IMapperResolver mapper)
         : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }
        /// <summary>
        /// Set this before Execute, because GetExecuteQuery reads it; it defaults to 0 if left
        /// unset.
        /// </summary>
        public int AlignmentStatusId { get; set; }

        /// <summary>
        /// Explicit implementation that returns the base generic Execute result as the non-generic
        /// IEnumerable the interface declares.
        /// </summary>
        IEnumerable IEamsGisAlignmentStatusSelect.Execute()
        {
            return Execute();
        }

        protected override string GetExecuteQuery()
        {
            return $@"
                SELECT *
                FROM D_EamsGisAlignmentStatus
                WHERE AlignmentStatusId = '{AlignmentStatusId}'
            ";
        }
    }
}
