using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataAccess.QueryBase{Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ClassifiedClassesBaseDto}" />
    /// <seealso cref="Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.IClassifiedClassesSelect{Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive.ClassifiedClassesBaseDto}" />
    public class ClassifiedClassesSelect : QueryBase<ClassifiedClassesBaseDto>, IClassifiedClassesSelect<ClassifiedClassesBaseDto>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ClassifiedClassesSelect"/> class.
        /// </summary>
        /// <param name="link">The link.</param>
        /// <param name="mapper">The mapper.</param>
        public ClassifiedClassesSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // The query always runs against this database regardless of what the link was
            // configured with.
            this.link.Database = "Omnia";
        }

        /// <summary>
        /// Gets or sets the parameter id.
        /// </summary>
        public int? ParameterId { get; set; }

        /// <summary>
        /// Gets or sets the device type.
        /// </summary>
        public DeviceType Type { get; set; }

        /// <summary>
        /// Gets the execute query.
        /// </summary>
        /// <returns></returns>
        protected override string GetExecuteQuery()
        {
            // Build query
            return
                $@"SELECT 
			    C.GUID as [Guid],
                C.ParameterID as[ParameterId],
                C.ProgressID as [ProgressId]
			FROM CD_Classes C
            WHERE ParameterID {(ParameterId.HasValue ? $"= { ParameterId }" : $"IN (SELECT ParameterID FROM {Type.GetClassifiedClassesTable()})")}
            ORDER BY ParameterId, ProgressID";
        }
    }
}
