namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    using System;

    /// <summary>
    /// NotNull checks on single values, the counterpart of IEnumerableTExtensions.NotNullOrEmpty:
    /// the value is returned when set, else a ValidationException with the message is thrown.
    /// </summary>
    public static class NotNullExtensions
    {
        public static T NotNull<T>(this T source, String message)
        {
            return source.NotNull(() => message);
        }

        public static T NotNull<T>(this T source, Func<String> message)
        {
            if (source == null) { throw new ValidationException(message()); }
            return source;
        }
    }
}
