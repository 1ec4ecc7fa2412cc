namespace Braroro.Elvovia.TC.Libs.DataModels.Protobuf
{
    using AutoMapper;

    // Maps a repeated field to the list member of the same name, element by element through the
    // element maps; an empty repeated field gives an empty list.
    public partial class MeasuringMapping
    {
        private static void MapCollections<TSource, TDestination, TMember>(IMemberConfigurationExpression<TSource, TDestination, TMember> opt)
            => opt.MapFrom(opt.DestinationMember.Name);
    }

    public partial class MessagingMapping
    {
        private static void MapCollections<TSource, TDestination, TMember>(IMemberConfigurationExpression<TSource, TDestination, TMember> opt)
            => opt.MapFrom(opt.DestinationMember.Name);
    }
}
