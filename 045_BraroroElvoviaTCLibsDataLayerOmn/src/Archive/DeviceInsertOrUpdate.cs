/*
 * Abstract command base for devices that also converts a DTO's Parameters collection into
 * BaseParameterDto rows with the injected mapper.
 */
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Archive
{
    public abstract class DeviceInsertOrUpdate<T>: CommandBase<T> where T: class
    {
        private readonly IMapperResolver mapper;
        
        public DeviceInsertOrUpdate(ISqlServerLink link, IMapperResolver mapper) : base(link) 
        {
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        /// <summary>
        /// Returns null, not an empty list, when dto is null or has no parameters, so callers must
        /// check for null. A non-null dto whose Parameters is null makes Any() throw.
        /// </summary>
        public IEnumerable<BaseParameterDto> GetBaseParameter(BaseDto dto)
        {

            if (dto != null && dto.Parameters.Any())
            {
                return mapper.Map<List<BaseParameterDto>>(dto.Parameters);

            }

            return null;
        }
    }
}
