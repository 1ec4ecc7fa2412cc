/*
 * Reads every row of S_VMS_DYNAMIC_CONTENT from the Mistic database into SDynamicContentDto
 * through the DataRow map.
 */
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataLayer.DynamicContent;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mistic.DynamicContent
{
    /// <summary>
    /// DynamicContent select.
    /// </summary>
    public class SDynamicContentSelect : QueryBase<dto.SDynamicContentDto>
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="link">SQL link.</param>
        /// <param name="mapper">Mapper.</param>
        public SDynamicContentSelect(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            link.Database = "Mistic";
        }

        /// <inheritdoc/>
        protected override string GetExecuteQuery()
        {
            // There is no WHERE clause, so each call returns the whole table. DynamicContentId and
            // DynamicContent are aliased to the DTO property names Id and DynamicValue.
            return @"SELECT 
                DynamicContentId as Id, 
                DynamicContent as DynamicValue,
                LeftConditional,
                RightConditional,
                Comparison,
                DynamicConditionalContent
            FROM S_VMS_DYNAMIC_CONTENT";
        }
    }
}
