using Braroro.Elvovia.TC.Libs.DataAccess;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    /// <summary>
    /// Marks a command that sets or clears the Disabled flag of a device row.
    /// </summary>
    public interface IDisableCommand<in T> : ICommand<T> where T : class
    {
    }
}
