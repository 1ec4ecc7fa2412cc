/*
 * Turns a DTO string into a SampleType by passing the shared SampleTypeValues table to the base
 * member converter.
 */
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mapping.ValueResolver
{
    public class SampleTypeFromDtoConverter : MemberValueConverter<string, SampleType>

    {
        public SampleTypeFromDtoConverter()
            : base(SampleTypeValues.Values)
        {

        }

    }
}
