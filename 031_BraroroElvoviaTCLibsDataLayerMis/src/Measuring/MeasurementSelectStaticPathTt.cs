/*
 * Query returning the top speed and length of every path from S_PATH_TT as MeasurementPathDto
 * rows. Its text is fixed and passed to the base class's GetExecuteQuery overload. The properties
 * callers set through the interface do not change the result.
 */
using System.Collections.Generic;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.Measuring
{
    public class MeasurementSelectStaticPathTt : QueryBase<MeasurementPathDto>, IMeasurementSelectPaths<MeasurementPathDto>
    {
        public MeasurementSelectStaticPathTt(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            link.Database = "Mistic";
        }

        public int Step_Code { get; set; }
        public int? Step_index { get; set; }
        public int IdPath { get; set; }
        public string TableDate { get; set; }
        public int TableMinute { get; set; }
        public string Guid { get; set; }
        public string Type { get; set; }

        /// <summary>
        /// Explicit interface implementation forwarding to the base Execute, so callers of the
        /// interface get MeasurementPathDto rows.
        /// </summary>
        IEnumerable<MeasurementPathDto> IMeasurementSelectPaths<MeasurementPathDto>.Execute()
        {
            return Execute();
        }

        protected override string GetExecuteQuery()
        {
            // The aliases rename the columns to Id_Path, Speed and Length; speedMax is the source
            // of Speed.
            return base.GetExecuteQuery(@"SELECT 
                ID_PATH [Id_Path], 
                speedMax AS [Speed],
                length [Length]    
              FROM	
                    S_PATH_TT");
        }
    }
}
