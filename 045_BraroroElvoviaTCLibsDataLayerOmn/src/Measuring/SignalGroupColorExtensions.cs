/*
 * Reads a signal-group colour from a sample list, accepting several stored forms, and either
 * converts it to the database colour enum or tests it for green. Each method throws
 * ArgumentException when the sample is absent or cannot be read as a defined colour.
 */
using Braroro.Elvovia.TC.Libs.DataModels;
using System;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Measuring
{
    public static class SignalGroupColorExtensions
    {
        /// <summary>
        /// Accepts the value as a SignalGroupColors, then as a string, then as a number, checked in
        /// that order.
        /// </summary>
        public static SignalGroupColors GetSignalGroupColor(this ISampleList source, SampleType sampleType)
        {
            var value = source.GetSampleValue<object>(sampleType);
            if (value == null)
            {
                throw new ArgumentException($"Sample {sampleType} not found on source sample list");
            }
            if (value is SignalGroupColors sgColors)
            {
                return sgColors;
            }
            if (value is string valueStr)
            {
                // TryParse accepts a member name or a numeric string; text that is neither leads
                // to the exception.
                if (Enum.TryParse<SignalGroupColors>(valueStr, out var valueColor) == false)
                {
                    throw new ArgumentException($"Color wrong cast. Value={value}");
                }
                return valueColor;
            }
            try
            {
                // Enum.IsDefined throws when the boxed value is neither the enum type nor its
                // underlying type, e.g. a double. That is reported as ArgumentException carrying
                // the original message. A number of the right type that matches no member falls
                // through to the final throw.
                if (Enum.IsDefined(typeof(SignalGroupColors), value))
                {
                    return (SignalGroupColors)Enum.ToObject(typeof(SignalGroupColors), value);
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException($"Invalid sample value. Value={value}. {ex.Message}");
            }
            throw new ArgumentException($"Color wrong cast. Value={value}");
        }

        public static SignalGroupColorsDb GetSignalGroupColorDb(this ISampleList source, SampleType sampleType)
        {
            // The two enums are matched by numeric value: a colour whose value is 3 becomes the
            // SignalGroupColorsDb member with value 3. A colour value missing from that enum
            // raises ArgumentException.
            var value = (int)source.GetSignalGroupColor(sampleType);
            try
            {
                if (Enum.IsDefined(typeof(SignalGroupColorsDb), value))
                {
                    return (SignalGroupColorsDb)Enum.ToObject(typeof(SignalGroupColorsDb), value);
                }
            }
            catch (Exception ex)
            {
                throw new ArgumentException($"Color wrong cast. Value={value}. {ex.Message}");
            }
            throw new ArgumentException($"Color wrong cast. Value={value}");
        }

        /// <summary>
        /// Throws like GetSignalGroupColor when the sample is missing or unreadable, rather than
        /// returning false.
        /// </summary>
        public static bool IsGreen(this ISampleList source, SampleType sampleType) =>
            source.GetSignalGroupColor(sampleType) == SignalGroupColors.Green;
    }
}
