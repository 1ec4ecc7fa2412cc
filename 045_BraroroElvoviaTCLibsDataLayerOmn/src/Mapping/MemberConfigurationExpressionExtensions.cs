using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia
{
    /// <summary>
    /// Member options for maps from an asset to a device DTO.
    /// </summary>
    public static class MemberConfigurationExpressionExtensions
    {
        /// <summary>
        /// Fills the destination member from the source parameter whose key is the member name
        /// (the key under which the DTO-to-asset map stores it), converted to the member type; a
        /// missing parameter gives the default value.
        /// </summary>
        public static void MapFromParameter<TSource, TDestination, TMember>(this IMemberConfigurationExpression<TSource, TDestination, TMember> expression)
            where TSource : IMessageParameters<AssetParameter>
        {
            var key = expression.DestinationMember.Name;
            expression.MapFrom((src, dest) => src.GetParameterValue<AssetParameter, TMember>(key));
        }
    }
}
