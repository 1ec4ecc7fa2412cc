/*
 * Looks up the Description of an intersection by its controller id in the Omnia database. It
 * returns the matching rows mapped to DescriptionControllerDto.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels.Lock;


namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Lock
{
    public class SelectDescriptionController : QueryBase<DescriptionControllerDto>, ISelectDescriptionController
    {
        public SelectDescriptionController(ISqlServerLink link, IMapperResolver mapper) : base(link, mapper)
        {
            link.Database = "Omnia";
        }


        public string ControllerId { get; set; }

        protected override string GetExecuteQuery()
        {
            // ControllerId is sent as a SQL parameter, so it must be set before Execute.
            link.AddParameter("controllerId", ControllerId);

            return @"
            SELECT [Description]
            FROM [dbo].[Intersections] 
            WHERE ControllerID=@controllerId";
        }
    }
}
