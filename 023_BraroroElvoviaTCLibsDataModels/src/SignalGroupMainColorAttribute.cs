/*
 * Attaches a main color to SignalGroupColors members and reads it back through reflection.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;
    using System.Linq;

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class SignalGroupMainColorAttribute : Attribute
    {
        public SignalGroupMainColorAttribute(SignalGroupMainColor color)
        {
            this.Color = color;
        }

        public SignalGroupMainColor Color { get; }

        public static SignalGroupMainColor GetColor(SignalGroupColors color)
        {
            // Looks the enum field up by the value's name, so a value that matches no named member
            // yields a null field here, and the next call then throws.
            var fi = typeof(SignalGroupColors).GetField(color.ToString());

            var attributes = fi.GetCustomAttributes(typeof(SignalGroupMainColorAttribute), false);

            if (attributes.FirstOrDefault() is SignalGroupMainColorAttribute attr)
            {
                return attr.Color;
            }

            // Members without the attribute report NoInformation.
            return SignalGroupMainColor.NoInformation;
        }
    }
}
