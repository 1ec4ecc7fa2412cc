/*
 * Selects duplicate traffic events within a distance limit by calling a stored procedure on the
 * Mistic database with MaxDistanceMeters as its only parameter.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.TrafficEventManager
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
    using Braroro.Elvovia.TC.Libs.DataLayer.TrafficEventManager;

    using System.Data;

    public class DuplicateEventsSelect
        : Braroro.Elvovia.TC.Libs.DataAccess.QueryBase<DuplicateEventsDataModel>,
          IDuplicateEventsSelect
    {
        public DuplicateEventsSelect(ISqlServerLink link, IMapperResolver mapper)
            : base(link, mapper)
        {
            this.link.Database = "Mistic";
        }

        /// <summary>
        /// The value is in meters and stays 0 if it is never assigned.
        /// </summary>
        public int MaxDistanceMeters { get; set; }

        protected override string GetExecuteQuery()
        {
            // The parameter is added each time the query text is built, so its value is the one
            // set just before Execute.
            this.link.AddParameter("maxDistanceMeters", MaxDistanceMeters);
            this.link.CommandType = CommandType.StoredProcedure;

            return "dbo.TrafficEventManager_DuplicateEventsSelect";
        }
    }
}
