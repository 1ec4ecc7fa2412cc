namespace Braroro.Elvovia.TC.Libs.DataAccess
{
    /// <summary>
    /// Marks a command that inserts rows; the untyped form lets callers hold it without knowing T.
    /// </summary>
    public interface IInsertCommand : ICommand
    {
    }

    public interface IInsertCommand<in T> : ICommand<T>, IInsertCommand where T : class
    {
    }
}
