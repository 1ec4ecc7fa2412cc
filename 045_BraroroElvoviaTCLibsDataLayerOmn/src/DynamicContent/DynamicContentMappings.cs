/*
 * Mapper configuration for dynamic content, registered as an IMapperConfig singleton. Its
 * OnRegisterMappings override adds no maps.
 */
using System;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Collections.Generic;
using System.Reflection;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.DynamicContent
{
    public class DynamicContentMappings : MapperConfigBase
    {
        private static readonly IDictionary<Type, IEnumerable<PropertyInfo>> TypeDtoProperties =
            new Dictionary<Type, IEnumerable<PropertyInfo>>();

        protected override void OnRegisterMappings()
        {
        }
    }
}
