namespace Braroro.Elvovia.TC.Libs.DataAccess.SqLiteClient
{
    /// <summary>
    /// The link to a SQLite database file; queries and commands take it in their constructors.
    /// </summary>
    public interface ISqLiteLink : IDatabaseLink
    {
    }
}
