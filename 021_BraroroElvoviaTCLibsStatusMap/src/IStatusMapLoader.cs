using Braroro.Elvovia.TC.Libs.StatusMap.Command;

namespace Braroro.Elvovia.TC.Libs.StatusMap
{
    /// <summary>
    /// <see cref="IStatusMapLoader"/>
    /// </summary>
    public interface IStatusMapLoader
    {
        /// <summary>
        /// Processes the specified command to invoke the syncronization of the status map
        /// </summary>
        void Process(StatusMapLoadCommand command);
    }
}
