/*
 * Registers the maps that turn query rows into user and role DTOs, and those DTOs into the User
 * and Role models that UserProvider returns.
 */
using AutoMapper;
using Braroro.Elvovia.TC.Libs.DataModels;
using Braroro.Elvovia.TC.Libs.Mapping.AutoMapper;
using System.Data;

namespace Braroro.Elvovia.TC.Libs.DataLayer.Omnia.Users {
    public class UsersMappings : MapperConfigBase {

        protected override void OnRegisterMappings() {
            CreateMap<DataRow, UserDto>().MapFromDataRow(false);
            CreateMap<UserDto, User>();

            CreateMap<DataRow, RoleDto>().MapFromDataRow();
            CreateMap<RoleDto, Role>();
        }
    }
}
