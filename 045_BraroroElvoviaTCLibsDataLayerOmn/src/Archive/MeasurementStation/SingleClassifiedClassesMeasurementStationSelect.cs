/*
 * Fetches the classes of a single parameter set from CD_Classes, sorted by progress. Callers set
 * ParameterId and then call Execute. GetExecuteQuery binds the id as @ParameterID on the link and
 * returns the SQL directly, without the base GetExecuteQuery that the list query uses.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.MeasurementStation
{
    public class SingleClassifiedClassesMeasurementStationSelect : QueryBase<ClassifiedClassesBaseDto>, ISingleClassifiedClassesSelect<ClassifiedClassesBaseDto>
    {
        public SingleClassifiedClassesMeasurementStationSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            this.link.Database = "Omnia";
        }

      
        /// <inheritdoc/>
        public int ParameterId { get; set; }
        protected override string GetExecuteQuery()
        {
            // The id is bound when the query is built, so it must be set before Execute. An unset
            // id stays 0 and asks for ParameterID 0.
            link.AddParameter("@ParameterID", ParameterId, SqlDbType.Int);
            return @"
			   select 
			    C.GUID as [Guid],
                C.ParameterID as[ParameterId],
                C.ProgressID as [ProgressId]
			   from CD_Classes C
               WHERE ParameterID = @ParameterID
               order by ParameterId,ProgressID";
        }

    }
}
