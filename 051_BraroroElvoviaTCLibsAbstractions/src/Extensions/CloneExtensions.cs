namespace Braroro.Elvovia.TC.Libs.Abstractions.Extensions
{
    using System;
    using System.Reflection;

    public static class CloneExtensions
    {
        private static readonly MethodInfo MemberwiseCloneMethod = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// A shallow copy of the object (reference members are shared with the source), changed by
        /// the given action; the source is left as it was.
        /// </summary>
        public static T Clone<T>(this T source, Action<T> change) where T : class
        {
            var clone = (T)MemberwiseCloneMethod.Invoke(source, null);
            change?.Invoke(clone);
            return clone;
        }
    }
}
