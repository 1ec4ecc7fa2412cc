/*
 * Sample is one measured value with its time, period, accuracy, origin, geometry and parameters,
 * typed by a SampleTypeInfo. SampleTypeInfo pairs a SampleType with a SampleUnitType, infers the
 * unit from the type when none is given, and compares instances on both fields. Two field
 * attributes let enum members declare which units and which value data type they support.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

    [Serializable]
    public class Sample : IMessageTime, IMessageParameters<Parameter>
    {
        public DateTime SampleTime { get; set; }

        public int Period { get; set; }

        public int? Accuracy { get; set; }

        public object Value { get; set; }

        public SampleTypeInfo Type { get; set; }

        public GeoInfo Geometry { get; set; }

        public DataSource Origin { get; set; }

        /// <summary>
        /// Explicit interface member, so code working through IMessageTime reads SampleTime without
        /// depending on Sample.
        /// </summary>
        DateTime IMessageTime.Time => this.SampleTime;

        public override string ToString()
        {
            return $"SampleTime {this.SampleTime}, " +
                $"Type {this.Type}, " +
                $"Value {this.Value}, " +
                $"Accuracy {this.Accuracy}. " +
                $"Origin {this.Origin}";
        }

        public List<Parameter> Parameters { get; set; }
    }

    #region *** Sample type helper extensions and values ***

    [Serializable]
    public sealed class SampleTypeInfo : IEquatable<SampleTypeInfo>
    {
        /// <summary>
        /// Leaves Type and Unit at their enum defaults for serializers and object initializers.
        /// </summary>
        public SampleTypeInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SampleTypeInfo"/> class.
        /// The unit type is inferred from sample type. If not applicable, defaults
        /// to Generic.
        /// </summary>
        /// <param name="type">The sample type.</param>
        public SampleTypeInfo(SampleType type)
        {
            this.Type = type;

            // Only Count, Speed, Weight and JourneyTravelTime get a specific unit; for example,
            // Speed gives KilometerPerHour, and every other type falls through to Generic.
            switch (type)
            {
                case SampleType.Count:
                    this.Unit = SampleUnitType.Unit;
                    break;
                case SampleType.Speed:
                    this.Unit = SampleUnitType.KilometerPerHour;
                    break;
                case SampleType.Weight:
                    this.Unit = SampleUnitType.Kilogram;
                    break;
                case SampleType.JourneyTravelTime:
                    this.Unit = SampleUnitType.Second;
                    break;
                default:
                    this.Unit = SampleUnitType.Generic;
                    break;
            }
        }

        /// <summary>
        /// Runs the one-argument constructor first, then replaces the inferred unit, so new
        /// SampleTypeInfo(SampleType.Speed, unit) keeps the given unit rather than
        /// KilometerPerHour.
        /// </summary>
        public SampleTypeInfo(SampleType type, SampleUnitType unit)
            : this(type)
        {
            this.Unit = unit;
        }

        public SampleType Type { get; set; }

        public SampleUnitType Unit { get; set; }

        public override bool Equals(object obj)
        {
            // An argument that is not a SampleTypeInfo becomes null through the as cast, and the
            // typed Equals then returns false.
            return this.Equals(obj as SampleTypeInfo);
        }

        public override int GetHashCode()
        {
            // Passes Type and Unit, the same two fields Equals compares, to a two-argument
            // GetHashCode helper.
            return this.GetHashCode(this.Type, this.Unit);
        }

        public override string ToString()
        {
            return $"{this.Type}-{this.Unit}";
        }

        #region *** IEquatable ***

        public bool Equals(SampleTypeInfo other)
        {
            // When other is null, other?.Type is null, and an enum compared with null is false, so
            // Equals(null) returns false instead of throwing.
            return
                this.Type == other?.Type &&
                this.Unit == other?.Unit;
        }

        public bool EqualsAny(params SampleTypeInfo[] objs)
        {
            // Returns true when at least one argument equals this instance; an empty argument list
            // gives false.
            return objs.Any(x => this.Equals(x));
        }

        #endregion
    }

    /// <summary>
    /// AllowMultiple lets one enum field list several supported units, one attribute per unit.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class SampleUnitTypeSupportedAttribute : Attribute
    {
        public SampleUnitTypeSupportedAttribute(SampleUnitType unitType)
        {
            this.UnitType = unitType;
        }

        public SampleUnitType UnitType { get; }
    }

    /// <summary>
    /// Allows at most one value data type per enum field.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class SampleValueDataTypeAttribute : Attribute
    {
        public SampleValueDataTypeAttribute(SampleValueDataTypes datatype)
        {
            this.DataType = datatype;
        }

        public SampleValueDataTypes DataType { get; }
    }
    #endregion
}
