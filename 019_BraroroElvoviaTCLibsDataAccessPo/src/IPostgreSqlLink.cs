namespace Braroro.Elvovia.TC.Libs.DataAccess.PostgreSQL
{
    /// <summary>
    /// The link to a PostgreSQL database; queries and commands take it in their constructors.
    /// </summary>
    public interface IPostgreSqlLink : IDatabaseLink
    {
    }
}
