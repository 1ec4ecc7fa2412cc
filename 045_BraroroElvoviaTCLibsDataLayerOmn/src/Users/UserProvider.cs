/*
 * Reads users together with their roles, and reads the users assigned to an area. User rows come
 * from the injected user query. While each row is mapped to a User, an after-map callback runs the
 * shared role query for that user's id and maps the result into Roles. Area users come from a
 * query resolved at call time and are mapped without roles.
 */
using AutoMapper;
using Braroro.Elvovia.Libs.DependencyInjection;
using Braroro.Elvovia.TC.Libs.Abstractions.Mapping;
using Braroro.Elvovia.TC.Libs.DataAccess.SqlServerClient;
using Braroro.Elvovia.TC.Libs.DataLayer.Users;
using Braroro.Elvovia.TC.Libs.DataModels;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users {
    public class UserProvider : IUserProvider {
        private readonly IUsersSelect userQuery;
        private readonly IUserRolesSelect roleQuery;
        private readonly IDependencyResolver dependencyResolver;

        private readonly IMapperResolver mapper;


        public UserProvider(IUsersSelect userQuery, IUserRolesSelect roleQuery,
            IDependencyResolver dependencyResolver, IMapperResolver mapper) {

            this.userQuery = userQuery ?? throw new ArgumentNullException(nameof(userQuery));
            this.roleQuery = roleQuery ?? throw new ArgumentNullException(nameof(roleQuery));
            this.dependencyResolver = dependencyResolver;
            this.mapper = mapper ?? throw new ArgumentNullException(nameof(mapper));
        }

        public User Select(string username) {
            return userQuery.Execute(q => ((IUsersSelect)q).Username = username).
                Select(dto => mapper.Map<UserDto, User>(dto, (src, dest) => {
                    dest.Roles = mapper.Map<List<Role>>(roleQuery.Execute(q => {
                        ((IUserRolesSelect)q).UserId = dest.UserId;
                    }));
                })).
                FirstOrDefault();
        }

        public IEnumerable<User> Select() {
            // Mapping and role queries are deferred: they run once per user each time the result
            // is enumerated.
            return userQuery.Execute().
                Select(dto => mapper.Map<UserDto, User>(dto, (src, dest) => {
                    dest.Roles = mapper.Map<List<Role>>(roleQuery.Execute(q => {
                        ((IUserRolesSelect)q).UserId = dest.UserId;
                    }));
                }));
        }

        public IReadOnlyList<User> SelectAreaUsers(int areaId) {
            var query = dependencyResolver.Resolve<IAreaUsersSelect>();
            query.AreaId = areaId;
            var data = query.Execute();
            return mapper.Map<List<User>>(data);
        }

    }
}
