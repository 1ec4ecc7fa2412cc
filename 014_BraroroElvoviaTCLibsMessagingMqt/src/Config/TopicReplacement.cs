namespace Braroro.Elvovia.TC.Libs.Messaging.Mqtt.Config
{
    /// <summary>
    /// If the item is read, it will be replaced with the new value,
    /// if it is in Write-mode, the new value will be replaced with the old value.
    /// </summary>
    public class TopicReplacement
    {
        /// <summary>
        /// The value we need to replace before read.
        /// </summary>
        public string OldValue { get; set; }
        /// <summary>
        /// The value we need to replace after read.
        /// </summary>
        public string NewValue { get; set; }
    }
}
