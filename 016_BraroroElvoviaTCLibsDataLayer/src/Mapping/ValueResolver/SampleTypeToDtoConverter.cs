/*
 * Turns a SampleType into its DTO string by passing the base converter the result of Invert on
 * SampleTypeValues, the table the FromDto converters use.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Mapping.ValueResolver
{
    public class SampleTypeToDtoConverter : MemberValueConverter<SampleType, string>
        {
            public SampleTypeToDtoConverter()
                : base(SampleTypeValues.Values.Invert())
            {

            }
        }
    }
