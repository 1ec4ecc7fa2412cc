namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    /// <summary>
    /// Marks a command that updates rows.
    /// </summary>
    public interface IUpdateCommand<in T> : ICommand<T> where T : class
    {
    }
}
