/*
 * Supplies the SQL that the base query class runs against the Translations database to read every
 * translation row.
 */
namespace Braroro.Elvovia.TC.Libs.DataLayer.Translator
{
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
    using Braroro.Elvovia.TC.Libs.DataAccess;
    using Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient;

    public class TranslationSelect : QueryBase<TranslationDto>
    {
        public TranslationSelect(ISqLiteLink link, IMapperResolver mapper) : base(link, mapper)
        {
            // Points the shared link at the Translations database before any query runs.
            this.link.Database = Constants.Database;
        }

        protected override string GetExecuteQuery()
        {
            // The query has no WHERE clause, so each call returns all cultures and resources in
            // the table.
            return @"SELECT CultureName
                ,ClassName 
                ,ResourceName
                ,ResourceValue
                ,Description
                ,LastUpdate
                ,Username
                FROM tbl_Globalization";
        }
    }
}
