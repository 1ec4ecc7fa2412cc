namespace Braroro.Elvovia.TC.Libs.PubSub.Config
{
    /// <summary>
    /// Common interface for the Pub/Sub Application command configuration
    /// </summary>
    public interface ICommandConfig 
    {
        /// <summary>
        /// Elvovia Links command queue
        /// </summary>
        string Queue { get; }

    }
}
