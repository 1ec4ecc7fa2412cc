/*
 * Maps stored strings to SampleTypeInfo objects instead of bare enum values.
 */
using System.Linq;
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Mapping.ValueResolver;

public class SampleTypeInfoFromDtoConverter
    : MemberValueConverter<string, SampleTypeInfo>
{
    /// <summary>
    /// The table is copied once per instance, and each SampleType is wrapped in a new
    /// SampleTypeInfo under the same key.
    /// </summary>
    public SampleTypeInfoFromDtoConverter()
        : base(
            SampleTypeValues.Values.ToDictionary(x => x.Key, x => new SampleTypeInfo(x.Value))
        ) { }
}
