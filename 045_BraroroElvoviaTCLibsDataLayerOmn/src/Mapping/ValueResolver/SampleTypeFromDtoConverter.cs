/*
 * Maps stored strings to SampleType through the shared SampleTypeValues table, e.g. "FLOW" to
 * SampleType.FLOW.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Mapping.ValueResolver;

public class SampleTypeFromDtoConverter : MemberValueConverter<string, SampleType>
{
    public SampleTypeFromDtoConverter()
        : base(SampleTypeValues.Values) { }
}
