using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

namespace Braroro.Elvovia.TC.Libs.DataModels {
    /// <summary>
    /// IMessageTime extensions methods.
    /// </summary>
    public static class IMessageTimeExtensions {
        /// <summary>
        /// Gets the primitive type Time value converted to local time.
        /// </summary>
        /// <param name="message">Instance of IMessageTime.</param>
        /// <returns>The primitive type Time value converted to local time.</returns>
        public static System.DateTime GetLocalTime(this IMessageTime message) {
            // An invalid time gives DateTime.MinValue instead of being converted, so callers can
            // test against the default value.
            if(!message.Time.IsValid())
                return new System.DateTime();

            return message.Time.ToLocalTime();
        }
    }
}
