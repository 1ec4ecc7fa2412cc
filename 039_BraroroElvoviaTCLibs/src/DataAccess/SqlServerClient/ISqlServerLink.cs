namespace Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient
{
    /// <summary>
    /// The link to a SQL Server database; queries and commands take it in their constructors.
    /// </summary>
    public interface ISqlServerLink : IDatabaseLink
    {
    }
}
