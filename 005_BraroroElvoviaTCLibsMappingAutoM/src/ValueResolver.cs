namespace Braroro.Elvovia.TC.Libs.Mapping.AutoMapper
{
    using System.Collections.Generic;
    using global::AutoMapper;
    using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;

    /// <summary>
    /// Represents the custom member value converter of <see cref="IValueConverter{TSourceMember, TDestMember}"/> interface.
    /// </summary>
    /// <typeparam name="TSourceMember">The member source type.</typeparam>
    /// <typeparam name="TDestMember">The member destination type.</typeparam>
    public class MemberValueConverter<TSourceMember, TDestMember> : IValueConverter<TSourceMember, TDestMember>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MemberValueConverter{TSourceMember, TDestMember}"/> class.
        /// </summary>
        /// <param name="resolveValues">The resolve values.</param>
        public MemberValueConverter(IDictionary<TSourceMember, TDestMember> resolveValues)
        {
            // The table is kept by reference, so later changes made by the owner affect
            // conversions.
            ResolveValues = resolveValues;
        }

        /// <summary>
        /// Returns back resolve values of resolver.
        /// </summary>
        public IDictionary<TSourceMember, TDestMember> ResolveValues { get; set; }

        /// <summary>
        /// Converts member of source.
        /// </summary>
        /// <param name="sourceMember">The member of source which will be converted.</param>
        /// <returns>The converted member of TDestMember type.</returns>
        public TDestMember Convert(TSourceMember sourceMember)
        {
            // A source value missing from the table converts to the destination type's default,
            // for example 0 for int and null for reference types.
            return ResolveValues.GetOrDefault(sourceMember);
        }

        /// <summary>
        /// Converts member of source.
        /// </summary>
        /// <param name="sourceMember">The member of source which will be converted.</param>
        /// <param name="context">The resolution context.</param>
        /// <returns>The converted member of TDestMember type.</returns>
        public TDestMember Convert(TSourceMember sourceMember, ResolutionContext context)
        {
            return Convert(sourceMember);
        }
    }

    /// <summary>
    /// Represents the custom member value resolver of <see cref="IMemberValueResolver{TSource, TDestination, TSourceMember, TDestMember}"/> interface.
    /// </summary>
    /// <typeparam name="TSource">The destination type of source.</typeparam>
    /// <typeparam name="TDestination">The type of destination.</typeparam>
    /// <typeparam name="TSourceMember">The member source type.</typeparam>
    /// <typeparam name="TDestMember">The member destination type.</typeparam>
    public class MemberValueResolver<TSource, TDestination, TSourceMember, TDestMember> : IMemberValueResolver<TSource, TDestination, TSourceMember, TDestMember>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MemberValueResolver{TSource, TDestination, TSourceMember, TDestMember}"/> class.
        /// </summary>
        /// <param name="resolveValues">The resolve values.</param>
        public MemberValueResolver(IDictionary<TSourceMember, TDestMember> resolveValues)
        {
            ResolveValues = resolveValues;
        }

        /// <summary>
        /// Returns back resolve values of resolver.
        /// </summary>
        public IDictionary<TSourceMember, TDestMember> ResolveValues { get; }

        /// <summary>
        /// Returns back inverse resolve values of resolver.
        /// </summary>
        public IDictionary<TDestMember, TSourceMember> InverseValues { get; private set; }

        /// <summary>
        /// Converts member of source.
        /// </summary>
        /// <param name="source">The destination type of source.</param>
        /// <param name="destination">The type of destination.</param>
        /// <param name="sourceMember">The member of source which will be converted.</param>
        /// <param name="destMember">The member of destination.</param>
        /// <param name="context">The resolution context.</param>
        /// <returns>The converted member of TDestMember type.</returns>
        public TDestMember Resolve(TSource source, TDestination destination, TSourceMember sourceMember, TDestMember destMember, ResolutionContext context)
        {
            // Source, destination and the existing destination member are ignored; the result
            // depends only on the lookup table.
            return ResolveValues.GetOrDefault(sourceMember);
        }

        /// <summary>
        /// Converts member of source.
        /// </summary>
        /// <param name="sourceMember">The member of source which will be converted.</param>
        /// <returns>The converted member of TDestMember type.</returns>
        public TDestMember Resolve(TSourceMember sourceMember)
        {
            return ResolveValues.GetOrDefault(sourceMember);
        }

        /// <summary>
        /// Converts back the member of destination.
        /// </summary>
        /// <param name="sourceMember">The source member of type TDestMember.</param>
        /// <returns>The converted member of TSourceMember type.</returns>
        public TSourceMember ResolveInverse(TDestMember sourceMember)
        {
            // The inverse table is built on first use and cached; later changes to ResolveValues
            // are not reflected, and if two source values share a destination value the inversion
            // may fail or keep only one.
            return (InverseValues ?? (InverseValues = ResolveValues.Invert())).GetOrDefault(sourceMember);
        }
    }
}
