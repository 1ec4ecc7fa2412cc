namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    /// <summary>
    /// Task helpers of the abstractions. Callers name this class through a using alias
    /// (so that it wins over System.Threading.Tasks.TaskExtensions); no member is called yet.
    /// </summary>
    public static class TaskExtensions
    {
    }
}
