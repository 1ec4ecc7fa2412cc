/*
 * Turns a DTO string into a SampleTypeInfo using a new dictionary built from SampleTypeValues,
 * where each value is wrapped in a SampleTypeInfo.
 */
using System.Linq;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mapping.ValueResolver
{
    public class SampleTypeInfoFromDtoConverter : MemberValueConverter<string, SampleTypeInfo>
    {
        public SampleTypeInfoFromDtoConverter()
            : base(SampleTypeValues.Values.ToDictionary(x => x.Key, x => new SampleTypeInfo(x.Value)))
        {
        }
    }
}
