/*
 * Declares read-only settings for the publish/subscribe feature: whether it is on, the broker
 * type, whether it is a singleton, concurrency limits, and retry counts and intervals for
 * connecting and sending.
 */
namespace Braroro.Elvovia.TC.Libs.PubSub.Config
{
    /// <summary>
    /// Interface for PubSub feature configuration
    /// </summary>
    public interface IPubSubConfig
    {
        /// <summary>
        /// Each member has only a getter, so code holding this interface can read these settings
        /// but cannot change them.
        /// </summary>
        bool IsEnabled
        {
            get;
        }

        string BrokerType
        {
            get;
        }

        bool Singleton
        {
            get;
        }

        int MaxConcurrency
        {
            get;
        }

        int ConnectRetryTime
        {
            get;
        }

        int ConnectRetries
        {
            get;
        }

        int SendRetries
        {
            get;
        }

        int SendRetryTime
        {
            get;
        }
    }
}
