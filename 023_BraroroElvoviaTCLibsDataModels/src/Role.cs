/*
 * Plain serializable record of a role id, code and description.
 */
namespace Braroro.Elvovia.TC.Libs.DataModels
{
    using System;

    [Serializable]
    public class Role
    {
        public int RoleId { get; set; }

        public string Code { get; set; }

        public string Description { get; set; }
    }
}
