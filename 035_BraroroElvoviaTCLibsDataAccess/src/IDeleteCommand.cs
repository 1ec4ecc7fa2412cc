namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    /// <summary>
    /// Marks a command that deletes rows.
    /// </summary>
    public interface IDeleteCommand<in T> : ICommand<T> where T : class
    {
    }
}
