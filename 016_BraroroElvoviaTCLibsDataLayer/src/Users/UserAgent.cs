/*
 * Reads users through the user providers and also serves as the authentication user repository,
 * mapping the data-model user to the authentication user type with a resolved mapper.
 * UsersMappings registers the user and role maps that this conversion relies on.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.Abstractions.Extensions;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Users
{
    public class UserAgent : IUserAgent, Abstractions.Hosting.Authentication.IUserRepository
    {
        private readonly IDataProviderManager providerManager;
        private readonly IMapperResolver mapper;

        public UserAgent(IDataProviderManager providerManager,
            IMapperResolver mapper)
        {
            this.providerManager = providerManager ?? throw new ArgumentNullException(nameof(providerManager));
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        /// <summary>
        /// Expects exactly one provider. It returns null when none is registered and throws
        /// InvalidOperationException when several are, because SingleOrDefault runs over the
        /// per-provider results.
        /// </summary>
        public User Select(string username)
        {
            return providerManager
                .GetProviders<IUserProvider>()
                .Select(p => p.Select(username))
                .SingleOrDefault();
        }

        public IEnumerable<User> Select()
        {
            return providerManager
                .GetProviders<IUserProvider>()
                .Select(p => p.Select())
                .SingleOrDefault();
        }

        /// <summary>
        /// Unlike the other reads, area users from all providers are merged, so several providers
        /// are allowed here.
        /// </summary>
        public IReadOnlyList<User> SelectAreaUsers(int areaId)
        {
            return providerManager
                .GetProviders<IUserProvider>()
                .SelectMany(p => p.SelectAreaUsers(areaId))
                .ToList();
        }

        /// <summary>
        /// Explicit implementation, reached only through IUserRepository. It looks the user up with
        /// the data-model Select and converts the result through the mapper.
        /// </summary>
        Abstractions.Hosting.Authentication.User Abstractions.Hosting.Authentication.IUserRepository.Select(string username)
        {
            DataModels.User user = Select(username);

            return mapper.Map<Abstractions.Hosting.Authentication.User>(user);
        }
    }

    public class UsersMappings : MapperConfigBase
    {
        protected override void OnRegisterMappings()
        {
            CreateMap<User, Abstractions.Hosting.Authentication.User>();
            CreateMap<Role, Abstractions.Hosting.Authentication.Role>();
        }
    }
}
