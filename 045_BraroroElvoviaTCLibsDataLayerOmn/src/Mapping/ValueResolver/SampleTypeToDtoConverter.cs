/*
 * Maps a SampleType back to its stored string by flipping the shared table, so SampleType.SPEED
 * becomes "SPEED".
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Mapping.ValueResolver;

public class SampleTypeToDtoConverter : MemberValueConverter<SampleType, string>
{
    // invert converter
    public SampleTypeToDtoConverter()
        : base(SampleTypeValues.Values.Invert()) { }
}
