namespace Braroro.Elvovia.TC.Libs.Mapping.AutoMapper
{
    using System;
    using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;

    /// <summary>
    /// Represents the type mapping between types.
    /// </summary>
    public class TypeMapping : ITypeMapping
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TypeMapping"/> class.
        /// </summary>
        /// <param name="sourceType">Type of the source.</param>
        /// <param name="destinationType">Type of the destination.</param>
        public TypeMapping(Type sourceType, Type destinationType)
        {
            SourceType = sourceType;
            DestinationType = destinationType;
        }

        /// <inheritdoc />
        public Type SourceType { get; }

        /// <inheritdoc />
        public Type DestinationType { get; }

        /// <summary>
        /// Returns a <see cref="T:System.String"></see> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"></see> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // "Empty" stands in for a missing type so the text stays readable, for example
            // "System.Int32 => Empty".
            return (SourceType?.FullName ?? "Empty") + " => " + (DestinationType?.FullName ?? "Empty");
        }
    }
}
